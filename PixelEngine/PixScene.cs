namespace PixelEngine
{
	// Where the game draws; greater depth is further back, and text is centered on x.
	public abstract class PixScene
	{
		public abstract void DrawImage(PixImage image, float x, float y, float depth, PixColor color, bool mirror = false);
		public abstract void DrawText(string text, float x, float y, float depth, PixColor color);
	}
}
