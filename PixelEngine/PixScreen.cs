/*
 * A game screen; PSMHost calls Update and then Draw on the current one each frame.
 */
namespace PixelEngine
{
	public abstract class PixScreen
	{
		public abstract void Update(float secondsElapsed);
		public abstract void Draw();
	}
}
