using System.Collections.Generic;

using Obtato.Kaikei.SmartRelation.Interop;

namespace Obtato.Kaikei.SmartRelation.Biz
{
	/// <summary>
	/// エンジンから読んだ勘定科目（補助科目は各レコードの hojoCollection）の写し。
	/// 取込 1 回分だけ使い、終われば Clear する。
	/// </summary>
	public class KamokuCache
	{
		public enum KamokuResyncTarget
		{
			/// <summary>会計データに今ある科目</summary>
			Current,
			/// <summary>削除済みを含む各科目の最新の状態</summary>
			Latest,
		}

		private static KamokuCache _instance;

		public static KamokuCache Instance
		{
			get { return _instance ?? (_instance = new KamokuCache()); }
		}

		public List<SmartKanjoRecord> CurrentKamokuList { get; private set; } = new List<SmartKanjoRecord>();

		public List<SmartKanjoRecord> LatestKamokuList { get; private set; } = new List<SmartKanjoRecord>();

		/// <summary>
		/// 指定した一覧をエンジンから読み直す。useArrayForLatestKamoku はエンジンの照会に履歴を含めるかどうか。
		/// </summary>
		public void Resync(ISmartManager smartManager, KamokuResyncTarget target, bool useArrayForLatestKamoku)
		{
			var col = new KanjoCollection();
			if (target == KamokuResyncTarget.Current)
			{
				smartManager.QueryCurrentKanjo(col, useArrayForLatestKamoku);
				CurrentKamokuList = ToList(col);
			}
			else
			{
				smartManager.QueryLatestKanjo(col, useArrayForLatestKamoku);
				LatestKamokuList = ToList(col);
			}
		}

		public static void Clear()
		{
			_instance = null;
		}

		private static List<SmartKanjoRecord> ToList(IKanjoCollection col)
		{
			int count;
			col.GetCount(out count);
			var list = new List<SmartKanjoRecord>(count);
			for (int i = 0; i < count; i++)
			{
				SmartKanjoRecord rec;
				col.Get(i, out rec);
				list.Add(rec);
			}
			return list;
		}
	}

	/// <summary>
	/// エンジンから読んだ部門の写し。使い方は KamokuCache と同じ。
	/// </summary>
	public class BumonCache
	{
		private static BumonCache _instance;

		public static BumonCache Instance
		{
			get { return _instance ?? (_instance = new BumonCache()); }
		}

		public List<SmartBumonRecord> CurrentBumonList { get; private set; } = new List<SmartBumonRecord>();

		public List<SmartBumonRecord> LatestBumonList { get; private set; } = new List<SmartBumonRecord>();

		public void Resync(ISmartManager smartManager)
		{
			var current = new BumonCollection();
			smartManager.QueryCurrentBumon(current);
			CurrentBumonList = ToList(current);
			var latest = new BumonCollection();
			smartManager.QueryLatestBumon(latest);
			LatestBumonList = ToList(latest);
		}

		public static void Clear()
		{
			_instance = null;
		}

		private static List<SmartBumonRecord> ToList(IBumonCollection col)
		{
			int count;
			col.GetCount(out count);
			var list = new List<SmartBumonRecord>(count);
			for (int i = 0; i < count; i++)
			{
				SmartBumonRecord rec;
				col.Get(i, out rec);
				list.Add(rec);
			}
			return list;
		}
	}
}
