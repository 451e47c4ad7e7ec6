/*
 * Starts the game on the street screen once the PixGame base is set up.
 */
using PixelEngine;

namespace Candy
{
	public class CandyGame : PixGame
	{
		public CandyGame(int width, int height, bool loadSaved) : base(width, height)
		{
			Screen = new InGame(loadSaved);
		}
	}
}
