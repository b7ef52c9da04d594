using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Obtato.Kaikei.SmartRelation.DataDef;
using Obtato.Kaikei.SmartRelation.Interop;
using Obtato.Kaikei.SmartRelation.Resources.StaticString;

namespace Obtato.Kaikei.SmartRelation.Biz
{
	/// <summary>
	/// 明細の部門 ID（サービス側の GUID）を会計データの部門 ID に対応付ける。
	/// 会計データにない・削除済みの部門は対応表に載せず（取込時は「全社」になる）、ログに残す。
	/// </summary>
	public class BumonMatchingEngine
	{
		private readonly Dictionary<string, int> _smartBumonToKaikeiBumonMap = new Dictionary<string, int>();

		private readonly List<string> _unmatchedBumonIds = new List<string>();

		public IDictionary<string, int> SmartBumonToKaikeiBumonMap
		{
			get { return _smartBumonToKaikeiBumonMap; }
		}

		public void Execute(ISmartManager smartManager, ShiwakeRelationDataContract shiwakeData)
		{
			BumonCache.Instance.Resync(smartManager);
			var current = BumonCache.Instance.CurrentBumonList;
			foreach (var dealing in shiwakeData.Result.DealingArray)
			{
				foreach (var meisai in dealing.DealingDetailArray)
				{
					string bumonId = meisai.BumonId;
					if (string.IsNullOrEmpty(bumonId)
						|| _smartBumonToKaikeiBumonMap.ContainsKey(bumonId)
						|| _unmatchedBumonIds.Contains(bumonId))
					{
						continue;
					}

					Guid guid;
					if (Guid.TryParse(bumonId, out guid))
					{
						var hit = current.Where(b => b.dsGUID == guid && b.statusFlg != (byte)StatusFlg.Deleted).ToList();
						if (hit.Count > 0)
						{
							_smartBumonToKaikeiBumonMap.Add(bumonId, hit[0].id);
							continue;
						}
					}
					_unmatchedBumonIds.Add(bumonId);
				}
			}
		}

		public bool IsNeedToOutputLog()
		{
			return _unmatchedBumonIds.Count > 0;
		}

		/// <summary>
		/// 対応付けできなかった部門を書く。名前は削除済みを含む最新の部門一覧から引き、なければ ID を書く。
		/// </summary>
		public void OutputLog(StreamWriter sw)
		{
			if (!IsNeedToOutputLog())
			{
				return;
			}
			sw.WriteLine(StaticString.Log_Explanation_Bumon);
			foreach (var bumonId in _unmatchedBumonIds)
			{
				string name = bumonId;
				Guid guid;
				if (Guid.TryParse(bumonId, out guid))
				{
					var latest = BumonCache.Instance.LatestBumonList.Where(b => b.dsGUID == guid).ToList();
					if (latest.Count > 0)
					{
						name = latest[0].name;
					}
				}
				sw.WriteLine(string.Format(StaticString.Log_Body_Bumon, name));
			}
		}
	}
}
