// A small stand-in for the UnityScript.Lang runtime (Array), not the real one:
// only the members the game's scripts call.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	// A list of objects; setting an index past the end grows it.
	public class Array
	{
		private List<object> items = new List<object>();

		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				while (items.Count <= index)
				{
					items.Add(null);
				}
				items[index] = value;
			}
		}

		// UnityScript lets a float index an Array (PlayerCar_SUBARU uses PistaSelect - 1).
		public object this[float index]
		{
			get { return this[(int)index]; }
			set { this[(int)index] = value; }
		}
	}
}
