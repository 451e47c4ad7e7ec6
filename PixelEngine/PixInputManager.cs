/*
 * Tracks named inputs frame by frame. Update receives the names held now; IsDown tests them, and
 * WasClicked tests those newly held since the last Update.
 */
using System.Collections.Generic;

namespace PixelEngine
{
	public class PixInputManager
	{
		private HashSet<string> down = new HashSet<string>();
		private HashSet<string> clicked = new HashSet<string>();

		public void Update(IEnumerable<string> heldNames)
		{
			var held = new HashSet<string>(heldNames);
			clicked = new HashSet<string>(held);
			// For example, down {Left} followed by held {Left, Interrupt} gives clicked
			// {Interrupt}.
			clicked.ExceptWith(down);
			down = held;
		}

		public bool IsDown(string name)
		{
			return down.Contains(name);
		}

		public bool WasClicked(string name)
		{
			return clicked.Contains(name);
		}

		public void ClearPressed()
		{
			clicked.Clear();
		}
	}
}
