using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.SmartRelation.Interop
{
	/// <summary>
	/// エンジンが結果を書き込む受け皿（Query～ に IUnknown として渡す）。
	/// Get の index は 0～GetCount-1。
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class RecordCollection<T>
	{
		private readonly List<T> _items = new List<T>();

		public void Clear()
		{
			_items.Clear();
		}

		public void GetCount(out int value)
		{
			value = _items.Count;
		}

		public void Add(T value)
		{
			_items.Add(value);
		}

		public void Get(int index, out T value)
		{
			value = _items[index];
		}
	}

	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class KanjoCollection : RecordCollection<SmartKanjoRecord>, IKanjoCollection { }

	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class BumonCollection : RecordCollection<SmartBumonRecord>, IBumonCollection { }

	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class FeedbackCollection : RecordCollection<FeedbackRecord>, IFeedbackCollection { }

	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class ShiwakeRuleCollection : RecordCollection<ShiwakeRuleRecord>, IShiwakeRuleCollection { }
}
