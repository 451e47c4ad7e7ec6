using Sce.PlayStation.Core.Graphics;

namespace PixelEngine
{
	public class PixImage
	{
		public Texture2D Texture { get; private set; }
		public int X { get; private set; }
		public int Width { get; private set; }
		public int Height { get; private set; }

		public PixImage(Texture2D texture, int x, int width)
		{
			Texture = texture;
			X = x;
			Width = width;
			Height = texture.Height;
		}

		// Frames are squares side by side, as wide as the image is high.
		public PixImage GetFrame(int index)
		{
			return new PixImage(Texture, X + index * Height, Height);
		}
	}
}
