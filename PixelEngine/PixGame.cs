/*
 * Game base that records the last-built instance, the logical size, and the current scene and
 * screen. It also caches images by name.
 */
using System.Collections.Generic;
using Sce.PlayStation.Core.Graphics;

namespace PixelEngine
{
	public class PixGame : PixGameBase
	{
		private Dictionary<string, PixImage> images = new Dictionary<string, PixImage>();

		public static PixGame Instance { get; private set; }
		public int Width { get; private set; }
		public int Height { get; private set; }
		public PixScene Scene { get; set; }
		public PixScreen Screen { get; set; }

		public PixGame(int width, int height)
		{
			Instance = this;
			Width = width;
			Height = height;
		}

		public PixImage GetImage(string name)
		{
			PixImage image;
			if (!images.TryGetValue(name, out image))
			{
				// Each name is loaded only once, from /Application/Images/<name>.png. The whole
				// texture becomes one image starting at x 0, and GetFrame later slices it.
				var texture = new Texture2D("/Application/Images/" + name + ".png", false);
				image = new PixImage(texture, 0, texture.Width);
				images[name] = image;
			}
			return image;
		}
	}
}
