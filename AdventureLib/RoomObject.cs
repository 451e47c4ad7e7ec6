/*
 * Base for things placed in a room. Update advances the object's animation, if it has one. Draw
 * renders that animation at X, Y and Depth, tinted by multiplying Color with the room's
 * LightColor.
 */
using AdventureLib.World;
using PixelEngine;

namespace AdventureLib
{
	public class RoomObject
	{
		public float X { get; set; }
		public float Y { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public float Depth { get; set; }
		public PixColor Color { get; set; } = PixColor.White;
		public PixAnimation Animation { get; set; }
		public Room Room { get; set; }

		public PixScene Scene
		{
			get { return PixGame.Instance.Scene; }
		}

		public virtual void Update(float secondsElapsed)
		{
			if (Animation != null)
				Animation.Update(secondsElapsed);
		}

		public virtual void Draw()
		{
			// Room must be set before Draw, because the tint reads Room.LightColor; Room.Add sets
			// it.
			if (Animation != null)
				Animation.Draw(Scene, X, Y, Depth, Color * Room.LightColor);
		}
	}
}
