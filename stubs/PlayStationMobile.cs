// Stand-in for the PlayStation Mobile SDK (a device and renderer, not rebuilt): the game pad reads
// the buttons held from a line of standard input a frame, and the screen prints each frame's drawing.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Sce.PlayStation.Core
{
	public struct Vector4
	{
		public float X, Y, Z, W;
	}
}

namespace Sce.PlayStation.Core.Environment
{
	public static class SystemEvents
	{
		public static void CheckEvents()
		{
			if (Input.GamePad.InputEnded)
				System.Environment.Exit(0);
		}
	}
}

namespace Sce.PlayStation.Core.Input
{
	[Flags]
	public enum GamePadButtons
	{
		Left = 1,
		Right = 2,
		Start = 4
	}

	public struct GamePadData
	{
		public GamePadButtons Buttons;
	}

	public static class GamePad
	{
		internal static bool InputEnded;

		public static GamePadData GetData(int deviceIndex)
		{
			var data = new GamePadData();
			// Reads one line of standard input per call, where the SDK reads the device's
			// controls. An absent line means no buttons and marks input as ended.
			string line = Console.ReadLine();
			InputEnded = line == null;
			foreach (string name in (line ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries))
				data.Buttons |= Enum.Parse<GamePadButtons>(name);
			return data;
		}
	}
}

namespace Sce.PlayStation.Core.Graphics
{
	public class Texture2D
	{
		public string FileName { get; private set; }
		public int Width { get; private set; }
		public int Height { get; private set; }

		public Texture2D(string fileName, bool mipmap)
		{
			FileName = fileName;
			var header = new byte[24];
			using (FileStream file = File.OpenRead(Path.Combine(AppContext.BaseDirectory, fileName.TrimStart('/'))))
				file.ReadExactly(header);
			// Only the PNG header's width and height are read; no pixel data is loaded, unlike the
			// SDK's Texture2D.
			Width = BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(16));
			Height = BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(20));
		}
	}

	public class Screen
	{
		public int Width = 960, Height = 544;
	}

	public class GraphicsContext
	{
		private List<string> lines = new List<string>();
		private int frame;

		public Screen Screen = new Screen();

		public void DrawTexture(Texture2D texture, int sourceX, int width, float x, float y, float depth, bool mirror, Vector4 color)
		{
			Add(y, "  {0} {1}+{2}{3} at {4},{5} depth {6} color {7},{8},{9}", Path.GetFileName(texture.FileName),
				sourceX, width, mirror ? " mirrored" : "", x, y, depth, color.X, color.Y, color.Z);
		}

		public void DrawText(string text, float x, float y, float depth, Vector4 color)
		{
			Add(y, "  \"{0}\" at {1},{2} depth {3}", text, x, y, depth);
		}

		public void SwapBuffers()
		{
			Console.WriteLine("frame " + frame++);
			foreach (string line in lines)
				Console.WriteLine(line);
			lines.Clear();
		}

		private void Add(float y, string format, params object[] values)
		{
			if (y >= 0 && y < Screen.Height)
				lines.Add(string.Format(CultureInfo.InvariantCulture, format, values));
		}
	}
}
