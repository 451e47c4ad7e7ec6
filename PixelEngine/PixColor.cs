/*
 * An RGB colour with float channels. The * operator multiplies channel by channel, so White times
 * (0.6,0.6,0.9) gives (0.6,0.6,0.9).
 */
namespace PixelEngine
{
	public struct PixColor
	{
		public static readonly PixColor White = new PixColor(1, 1, 1);

		public float R, G, B;

		public PixColor(float r, float g, float b)
		{
			R = r;
			G = g;
			B = b;
		}

		public static PixColor operator *(PixColor first, PixColor second)
		{
			return new PixColor(first.R * second.R, first.G * second.G, first.B * second.B);
		}
	}
}
