/*
 * Event data carrying the index of the changed item, which defaults to -1.
 */
using System;

namespace CompateTreeEffect.Forms
{
	public class ItemsChangedEventArgs: EventArgs
	{
		public int IndexChanged=-1;
		
		public ItemsChangedEventArgs(int indexChanged)
		{
			IndexChanged=indexChanged;
		}
	}
}
