/*
 * The brother: constructing one stores it as the static Instance. Each Update asks for "Stand",
 * which PixAnimation.Play ignores while it is already playing, so his animation keeps running
 * instead of restarting every frame.
 */
using AdventureLib;

namespace Candy
{
	public class Brother : RoomObject
	{
		public static Brother Instance { get; private set; }

		public Costume Costume { get; set; }
		public string ItemPickupTextTemplate { get; set; }
		public string ItemDropTextTemplate { get; set; }
		public RandomBucket<string> SayTextBucket { get; set; }

		public Brother()
		{
			Instance = this;
		}

		public override void Update(float secondsElapsed)
		{
			Animation.Play("Stand");
			base.Update(secondsElapsed);
		}
	}
}
