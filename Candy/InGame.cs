/*
 * Builds the street, adds the fence and both characters, and dresses each character. Each frame
 * then handles Interrupt first: with the popup up, Interrupt closes it; otherwise it switches to
 * the end credits. The room updates only on frames with no Interrupt click and no popup, so the
 * popup freezes the street but still draws it. ShowEndGamePopup makes this screen current again
 * with the popup raised.
 */
using AdventureLib.World;
using PixelEngine;

namespace Candy
{
	// The street: the girl, her brother and a fence, and the end-game popup over them.
	public class InGame : PixScreen
	{
		private Room room = new Room();
		private bool showingEndGamePopup;

		public static InGame Instance { get; private set; }
		public Player Player { get; private set; }

		public InGame(bool loadSaved)
		{
			Instance = this;
			room.LightColor = new PixColor(0.6f, 0.6f, 0.9f);
			// Objects draw in the order they are added here: fence, girl, brother.
			room.Add(new Fence("Fence", 3) { X = 600, Y = 400 });
			Player = new Player { X = 200, Y = 400 };
			room.Add(Player);
			room.Add(new Brother { X = 120, Y = 400 });

			PutOnCostume(loadSaved, "GirlCostume", "Girl");
			PutOnCostume(loadSaved, "BrotherCostume", "Brother");
		}

		// The saved costume when asked for and known, else the character's own clothes.
		private static void PutOnCostume(bool loadSaved, string saveKey, string defaultName)
		{
			Costume costume = loadSaved ? Costume.GetCostume(PixSaveState.GetString(saveKey)) : null;
			(costume ?? Costume.GetCostume(defaultName)).PutOn();
		}

		public override void Update(float secondsElapsed)
		{
			// WasClicked is true only on the frame a button goes from up to down, so holding Start
			// acts once.
			if (PixGameBase.InputManager.WasClicked("Interrupt"))
			{
				if (showingEndGamePopup)
					showingEndGamePopup = false;
				else
					PixGame.Instance.Screen = new EndCredits();
			}
			else if (!showingEndGamePopup)
				room.Update(secondsElapsed);
		}

		public override void Draw()
		{
			room.Draw();
			if (showingEndGamePopup)
				PixGame.Instance.Scene.DrawText("The End", PixGame.Instance.Width / 2, PixGame.Instance.Height / 2, 0, PixColor.White);
		}

		public void ShowEndGamePopup()
		{
			showingEndGamePopup = true;
			// PSMHost updates and draws whatever the game's Screen holds, so this line brings the
			// street back from another screen.
			PixGame.Instance.Screen = this;
		}
	}
}
