using System;
using System.Collections.Generic;

using Obtato.Kaikei.SmartRelation.DataDef;
using Obtato.Kaikei.SmartRelation.Interop;
using Obtato.Kaikei.SmartRelation.Utility;

namespace Obtato.Kaikei.SmartRelation.Biz
{
	public static class BumonList
	{
		/// <summary>
		/// 部門リストを作る。needToSendBumonList が偽なら部門は載せない（事業所トークンだけ）。
		/// 「全社」は取込先の既定なので送らない。
		/// </summary>
		public static BumonListDataContract Create(ISmartManager smartManager, bool needToSendBumonList)
		{
			var list = new BumonListDataContract();
			list.CompanyToken = ComUtil.GetValue<Guid>(smartManager.GetKaishaGUID);
			if (!needToSendBumonList)
			{
				return list;
			}

			BumonCache.Instance.Resync(smartManager);
			list.BumonArray = new List<BumonDataContract>();
			foreach (var rec in BumonCache.Instance.LatestBumonList)
			{
				if (rec.id == (int)BumonFixedId.Company)
				{
					continue;
				}
				list.BumonArray.Add(new BumonDataContract()
				{
					BumonId = rec.dsGUID,
					BumonName = rec.name,
					SearchKey = rec.searchKey,
					DeleteFlag = rec.statusFlg == (byte)StatusFlg.Deleted,
					InvisibleFlag = !rec.showFlg,
				});
			}
			return list;
		}
	}
}
