using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Com.MelvoLor.GeoChart
{
	/// <summary>
	/// A list that hands its items out in the order of its comparer. Items that compare as equal
	/// are all kept, in the order they were added.
	/// </summary>
	public class SortedListEXT : IEnumerable
	{
		private List<object> items = new List<object>();
		private IComparer comparer;

		public SortedListEXT()
		{
		}

		protected void InitProperties(IComparer comparer, int capacity)
		{
			this.comparer = comparer;
			items.Capacity = capacity;
		}

		public void Add(object item)
		{
			items.Add(item);
		}

		public int Count
		{
			get { return items.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return items.OrderBy(item => item, Comparer<object>.Create(comparer.Compare)).GetEnumerator();
		}
	}
}
