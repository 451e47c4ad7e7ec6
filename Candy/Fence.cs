/*
 * A fence room object drawn left to right from a start piece, a repeated middle segment and an end
 * piece, all at one depth and tinted by the room's light.
 */
using PixelEngine;
using AdventureLib;

namespace Candy
{
	public class Fence : RoomObject
	{
        private PixImage startImage;
        private PixImage segmentImage;
        private PixImage endImage;
        private int numSegments;

        public bool DrawEnd { get; set; }
        public bool DrawStart { get; set; }

		public Fence(string baseName, int numSegments)
		{
            this.numSegments = numSegments;
			Depth = 0.6f;

			startImage = PixGame.Instance.GetImage(baseName + "Start");
			segmentImage = PixGame.Instance.GetImage(baseName + "Segment");
			endImage = PixGame.Instance.GetImage(baseName + "End");

			this.DrawEnd = true;
			this.DrawStart = true;

			// Height comes from the start image only.
			this.Height = startImage.Height;
			// The width counts both end pieces even if DrawStart or DrawEnd is later turned off;
			// for example, start 4, three segments of 8 and end 4 give a width of 36.
			this.Width = startImage.Width + segmentImage.Width*numSegments + endImage.Width;
		}

		public override void Draw()
		{			
			var drawX = X;

			var color = Color * Room.LightColor;

			// When the start is hidden, the segments begin at X rather than after the start piece.
			if (this.DrawStart)
			{
				Scene.DrawImage(startImage, drawX, Y, Depth, color);
				drawX += startImage.Width;
			}
			for (var i = 0; i < numSegments; i++)
			{
				Scene.DrawImage(segmentImage, drawX, Y, Depth, color);
				drawX += segmentImage.Width;
			}
			if (DrawEnd)
				Scene.DrawImage(endImage, drawX, Y, Depth, color);
		}
	}
}
