namespace PixelEngine
{
	public class ScrollingCredits : PixScreen
	{
		private float top;

		public string[] Credits { get; set; }

		public ScrollingCredits()
		{
			top = PixGame.Instance.Height;
		}

		public override void Update(float secondsElapsed)
		{
			top -= 40 * secondsElapsed;
		}

		public override void Draw()
		{
			float y = top;
			foreach (string credit in Credits)
			{
				// Lines are 32 apart: a null credit is a blank line, one with "\n" takes a height per line.
				foreach (string line in (credit ?? "").Split('\n'))
				{
					if (credit != null)
						PixGame.Instance.Scene.DrawText(line, PixGame.Instance.Width / 2, y, 0, PixColor.White);
					y += 32;
				}
			}
		}
	}
}
