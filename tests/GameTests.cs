/*
 * xUnit tests that drive the whole game through PSMHost. The game pad reads one line of held
 * button names per frame from standard input, and each frame's draws print to standard output. The
 * tests share static state (PixGame.Instance, the input manager) and SaveState.txt in the working
 * directory. Each test builds a fresh game before it plays.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AdventureLib.World;
using PixelEngine;
using Xunit;

namespace Candy.Tests
{
	// The tests play as AppMain does, a line of held buttons a frame, and read the frames printed.
	public class GameTests
	{
		/// <summary>
		/// The printed tint for depth-0 objects is the room light (0.6,0.6,0.9) times white.
		/// </summary>
		private const string Tint = " depth 0 color 0.6,0.6,0.9";
		/// <summary>
		/// The fence draws at depth 0.6 under the same light.
		/// </summary>
		private const string FenceTint = " depth 0.6 color 0.6,0.6,0.9";

		private static PSMHost Start(bool loadSaved)
		{
			var host = new PSMHost();
			int width = 0, height = 0;
			host.SetScreenScale(960, ref width, ref height);
			Assert.Equal(new[] { 960, 544 }, new[] { width, height });
			host.StartGame(new CandyGame(width, height, loadSaved));
			// Clears held input left over from earlier tests, so a button in the first played
			// frame counts as a click.
			PixGameBase.InputManager.Update(new string[0]);
			return host;
		}

		private static string[][] Play(PSMHost host, params string[] heldLines)
		{
			// The trailing newline keeps a single empty line readable as "" rather than as end of
			// input.
			Console.SetIn(new StringReader(string.Join("\n", heldLines) + "\n"));
			var output = new StringWriter();
			Console.SetOut(output);
			foreach (string line in heldLines)
				host.Update();
			// SwapBuffers begins each frame with "frame N". Skip(1) drops the empty text before
			// the first marker, and Trim removes the indent from each draw line.
			return Regex.Split(output.ToString(), @"frame \d+\n").Skip(1)
				.Select(frame => frame.Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(line => line.Trim()).ToArray())
				.ToArray();
		}

		[Fact]
		public void StartFrameShowsTheStreetTinted()
		{
			// With no save file, loadSaved finds nothing, so both characters wear their defaults.
			File.Delete("SaveState.txt");
			string[] frame = Play(Start(true), "")[0];

			// The fence starts with an 8-wide piece at 600, then 16-wide segments at 608, 624 and
			// 640, and ends at 656.
			Assert.Equal(new[]
			{
				"FenceStart.png 0+8 at 600,400" + FenceTint,
				"FenceSegment.png 0+16 at 608,400" + FenceTint,
				"FenceSegment.png 0+16 at 624,400" + FenceTint,
				"FenceSegment.png 0+16 at 640,400" + FenceTint,
				"FenceEnd.png 0+8 at 656,400" + FenceTint,
				"Girl.png 0+32 at 200,400" + Tint,
				"Brother.png 0+32 at 120,400" + Tint
			}, frame);
		}

		[Fact]
		public void SavedCostumesArePutBackOnAndAnUnknownOneFallsBack()
		{
			// Witch is a known girl costume; Zombie is not, so the brother falls back to his own
			// clothes.
			File.WriteAllLines("SaveState.txt", new[] { "GirlCostume=Witch", "BrotherCostume=Zombie" });
			string[] frame = Play(Start(true), "")[0];

			Assert.Contains("GirlWitch.png 0+32 at 200,400" + Tint, frame);
			Assert.Contains("Brother.png 0+32 at 120,400" + Tint, frame);
			// Putting on the fallback saves BrotherCostume=Brother. The lines are sorted because
			// SetString moves a changed key to the end.
			Assert.Equal(new[] { "BrotherCostume=Brother", "GirlCostume=Witch" }, File.ReadAllLines("SaveState.txt").OrderBy(line => line));
		}

		[Fact]
		public void BrotherCostumeDressesTheBrotherAndLeavesTheGirl()
		{
			PSMHost host = Start(false);
			Costume ghost = Costume.GetCostume("Ghost");
			ghost.PutOn();

			Assert.Same(ghost, Brother.Instance.Costume);
			Assert.Equal("Oooh, #a# #item#!", Brother.Instance.ItemPickupTextTemplate);
			Assert.Same(ghost.SayTextBucket, Brother.Instance.SayTextBucket);
			Assert.Equal("Girl", InGame.Instance.Player.Costume.Name);
			// Start(false) does not load the save, but dressing the defaults still writes both
			// keys. Only the brother's key changes here.
			Assert.Equal("Ghost", PixSaveState.GetString("BrotherCostume"));
			Assert.Equal("Girl", PixSaveState.GetString("GirlCostume"));
			Assert.Contains("BrotherGhost.png 0+32 at 120,400" + Tint, Play(host, "")[0]);
		}

		[Fact]
		public void WalkingRightIsMirroredAndStepsPerWalkFrameAndLeftStepsBack()
		{
			PSMHost host = Start(false);
			// Thirty frames of holding Right at 1/60 s each.
			string[][] frames = Play(host, Enumerable.Repeat("Right", 30).ToArray());

			// The walk frame first advances on the 15th update (index 14), and each advance moves
			// her 16. By index 29 the walk has looped back to frame 0 at 232.
			Assert.Contains("Girl.png 0+32 mirrored at 200,400" + Tint, frames[13]);
			Assert.Contains("Girl.png 32+32 mirrored at 216,400" + Tint, frames[14]);
			Assert.Contains("Girl.png 0+32 mirrored at 232,400" + Tint, frames[29]);

			// The brother's walk has no step: it moves nobody.
			Brother.Instance.Animation.Play("WalkLeft");
			Brother.Instance.Animation.Update(1);
			Assert.Equal(new[] { 232f, 120f }, new[] { InGame.Instance.Player.X, Brother.Instance.X });
			// Walking left restarts the walk unmirrored; after 15 updates she has stepped back
			// from 232 to 216.
			Assert.Contains("Girl.png 32+32 at 216,400" + Tint, Play(host, Enumerable.Repeat("Left", 15).ToArray())[14]);
		}

		[Fact]
		public void InterruptRollsTheCreditsThenShowsAndClosesThePopup()
		{
			// Frames: Start leaves the street; two empty frames follow; Start again; one more
			// empty frame; then Start a third time.
			string[][] frames = Play(Start(false), "Start", "", "", "Start", "", "Start");
			const string popup = "\"The End\" at 480,272 depth 0";

			// The credits start at y 544, outside the screen, so frame 0 prints nothing.
			Assert.Empty(frames[0]);
			// The credit line rises 40 a second, which is 2/3 per 1/60 s frame: 544 - 0.6667 =
			// 543.3333.
			Assert.EndsWith("at 480,543.3333 depth 0", Assert.Single(frames[1]));
			Assert.EndsWith("at 480,542.6666 depth 0", Assert.Single(frames[2]));
			Assert.Contains("Girl.png 0+32 at 200,400" + Tint, frames[3]);
			Assert.Contains(popup, frames[3]);
			Assert.Contains(popup, frames[4]);
			// The third Start click closes the popup while the street stays.
			Assert.DoesNotContain(popup, frames[5]);
		}

		[Fact]
		public void FenceWithoutStartDrawsSegmentsFromXAndKeepsItsWidth()
		{
			PSMHost host = Start(false);
			// Without its start piece the fence draws segments from X itself. The three segments
			// sit at 10, 26 and 42, and the end piece at 58.
			var fence = new Fence("Fence", 3) { X = 10, Y = 20, DrawStart = false };
			// A white-lit room gives lines ending "color 1,1,1", which sets them apart from the
			// tinted street drawn in the same frame.
			new Room { LightColor = PixColor.White }.Add(fence);
			fence.Draw();

			// The width is still 8 + 3 × 16 + 8 = 64, even though the start piece is not drawn.
			Assert.Equal(64, fence.Width);
			Assert.Equal(new[]
			{
				"FenceSegment.png 0+16 at 10,20 depth 0.6 color 1,1,1",
				"FenceSegment.png 0+16 at 26,20 depth 0.6 color 1,1,1",
				"FenceSegment.png 0+16 at 42,20 depth 0.6 color 1,1,1",
				"FenceEnd.png 0+8 at 58,20 depth 0.6 color 1,1,1"
			}, Play(host, "")[0].Where(line => line.EndsWith("color 1,1,1")));
		}
	}
}
