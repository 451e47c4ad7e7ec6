/*
 * Connects the engine to the PlayStation Mobile device and serves as the game's PixScene. Engine
 * drawing calls land here and are scaled to real pixels. Update runs one whole frame: it maps held
 * pad buttons to input names, updates and draws the current screen with a fixed 1/60 s step, then
 * swaps buffers. SetScreenScale must run before drawing, and StartGame before Update.
 */
using System.Collections.Generic;
using PixelEngine;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Input;

namespace Candy
{
	public class PSMHost : PixScene
	{
		private GraphicsContext graphics = new GraphicsContext();
		private PixGame game;
		private float scale = 1;

		public void SetScreenScale(int fixedWidth, ref int width, ref int height)
		{
			// The game keeps a fixed logical width, and the height follows the screen's aspect.
			// For example, a 960x544 screen with fixedWidth 960 gives scale 1 and height 544.
			scale = (float)graphics.Screen.Width / fixedWidth;
			width = fixedWidth;
			height = (int)(graphics.Screen.Height / scale);
		}

		public void StartGame(PixGame game)
		{
			this.game = game;
			game.Scene = this;
		}

		public void Update()
		{
			// The Start button is reported to the game as "Interrupt".
			GamePadButtons buttons = GamePad.GetData(0).Buttons;
			var held = new List<string>();
			if (buttons.HasFlag(GamePadButtons.Left))
				held.Add("Left");
			if (buttons.HasFlag(GamePadButtons.Right))
				held.Add("Right");
			if (buttons.HasFlag(GamePadButtons.Start))
				held.Add("Interrupt");
			PixGameBase.InputManager.Update(held);

			game.Screen.Update(1 / 60f);
			game.Screen.Draw();
			graphics.SwapBuffers();
		}

		public override void DrawImage(PixImage image, float x, float y, float depth, PixColor color, bool mirror = false)
		{
			graphics.DrawTexture(image.Texture, image.X, image.Width, x * scale, y * scale, depth, mirror, ToVector(color));
		}

		public override void DrawText(string text, float x, float y, float depth, PixColor color)
		{
			graphics.DrawText(text, x * scale, y * scale, depth, ToVector(color));
		}

		private static Vector4 ToVector(PixColor color)
		{
			// PixColor has no alpha, so every draw is fully opaque.
			return new Vector4 { X = color.R, Y = color.G, Z = color.B, W = 1 };
		}
	}
}
