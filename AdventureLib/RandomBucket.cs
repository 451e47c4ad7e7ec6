/*
 * Keeps added items in a list; Add returns the bucket so calls can chain.
 */
using System.Collections.Generic;

namespace AdventureLib
{
	public class RandomBucket<T>
	{
		private List<T> items = new List<T>();

		public RandomBucket<T> Add(T item)
		{
			items.Add(item);
			return this;
		}
	}
}
