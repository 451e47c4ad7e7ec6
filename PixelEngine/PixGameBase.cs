/*
 * One input manager, shared through a static property by the whole game.
 */
namespace PixelEngine
{
	public class PixGameBase
	{
		public static PixInputManager InputManager { get; private set; } = new PixInputManager();
	}
}
