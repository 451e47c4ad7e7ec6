/*
 * Holds room objects in the order they were added and passes Update and Draw to each in that
 * order. Add also points each object back at this room, which its Draw needs for the light color.
 */
using System.Collections.Generic;
using PixelEngine;

namespace AdventureLib.World
{
	public class Room
	{
		private List<RoomObject> roomObjects = new List<RoomObject>();

		public PixColor LightColor { get; set; }

		public void Add(RoomObject roomObject)
		{
			roomObject.Room = this;
			roomObjects.Add(roomObject);
		}

		public void Update(float secondsElapsed)
		{
			foreach (RoomObject roomObject in roomObjects)
				roomObject.Update(secondsElapsed);
		}

		public void Draw()
		{
			foreach (RoomObject roomObject in roomObjects)
				roomObject.Draw();
		}
	}
}
