/*
 * The girl. Each Update turns held Left or Right input into a direction and a walk animation; Left
 * wins when both are held, and with neither she stands. Step moves her 16 units in the last
 * direction she walked.
 */
using AdventureLib;
using PixelEngine;

namespace Candy
{
	public class Player : RoomObject
	{
		// 1 when she walks right, -1 when she walks left.
		private int direction = 1;

		public Costume Costume { get; set; }

		public void Step()
		{
			X += 16 * direction;
		}

		public override void Update(float secondsElapsed)
		{
			if (PixGameBase.InputManager.IsDown("Left"))
			{
				direction = -1;
				Animation.Play("WalkLeft");
			}
			else if (PixGameBase.InputManager.IsDown("Right"))
			{
				direction = 1;
				Animation.Play("WalkRight");
			}
			else
				Animation.Play("Stand");
			base.Update(secondsElapsed);
		}
	}
}
