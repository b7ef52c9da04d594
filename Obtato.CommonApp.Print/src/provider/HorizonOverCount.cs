/*
 * Keeps one integer counter per frame ID for the horizontal column offsets. Every accessor, Value
 * included, adds a zero entry for an unknown ID.
 */
using System.Linq;
using System.Collections.Generic;

namespace Obtato.CommonApp.Print.provider {
	public class HorizonOverCount {
		class CountAndID {
			internal int id;
			internal int value;
			internal CountAndID() {
				id = -1;
				value = 0;
			}
		}
		List<CountAndID> list;
		CountAndID countItem(int id) { return list.FirstOrDefault(item => id == item.id); }
		public HorizonOverCount() {
			list = new List<CountAndID>();
		}
		CountAndID editItem(int id) {
			CountAndID set = countItem(id);
			if(set == null) {
				set = new CountAndID();
				set.id = id;
				list.Add(set);
			}
			return set;
		}
		/// <summary>
		/// Zeroes the counters but keeps their IDs.
		/// </summary>
		public void FullReset() {
			list.ForEach(item=>item.value = 0);
		}
		public void Reset(int id) { editItem(id).value = 0; }
		public void Increment(int id) { editItem(id).value++; }
		public void Decrement(int id) { editItem(id).value--; }
		public int Value(int id) { return editItem(id).value; }
		public void AddValue(int id, int v) { editItem(id).value += v; }
		/// <summary>
		/// Adds each of the other object's counters into the counter with the same ID, creating it
		/// when missing.
		/// </summary>
		public void AddValue(HorizonOverCount list) {
			if(list != null) list.list.ForEach(item => AddValue(item.id, item.value));
		}
	}
}
