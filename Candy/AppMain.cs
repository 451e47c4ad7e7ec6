/*
 * Starts a CandyGame on the PSM host, then pumps system events and host updates in an endless
 * loop.
 */
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;


namespace Candy
{
	public class AppMain
	{
		static void Main (string[] args)
		{
			
			PSMHost psm = new PSMHost();
			
			int width = 0, height = 0;
			
			// Width and height start at zero and go by reference, so the game gets whatever values
			// this call leaves.
			psm.SetScreenScale(960, ref width, ref height);
			
			psm.StartGame(new CandyGame(width, height, true));
			
			
			// Loop forever.
			while(true) {
				SystemEvents.CheckEvents();
				psm.Update();
				
			}
		}
	}
}
