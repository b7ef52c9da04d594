using System;
using System.Collections.Generic;
using System.Diagnostics;

using Obtato.Kaikei.SmartRelation.DataDef;
using Obtato.Kaikei.SmartRelation.Interop;
using Obtato.Kaikei.SmartRelation.Utility;

namespace Obtato.Kaikei.SmartRelation.Biz
{
	/// <summary>
	/// サービスへ送る事業所情報と勘定科目リストを作る。科目は KamokuCache の Latest 一覧から取る。
	/// </summary>
	public static class KamokuList
	{
		/// <summary>
		/// エンジンが「未登録」の日付として返す値（OLE 日付の 0 など）の上限。
		/// </summary>
		private static readonly DateTime UnsetDateLimit = new DateTime(1900, 1, 1);

		public static KamokuListDataContract Create(ISmartManager smartManager, KoteiKanjoManager koteiKanjoManager)
		{
			var list = new KamokuListDataContract();
			list.CompanyToken = ComUtil.GetValue<Guid>(smartManager.GetKaishaGUID);
			list.CompanyName = ComUtil.GetValue<string>(smartManager.GetJigyoshoName);
			list.DateFrom = ComUtil.GetValue<DateTime>(smartManager.GetBOP);
			list.DateTo = ComUtil.GetValue<DateTime>(smartManager.GetEOP);
			list.CompanyKBN = (int)GetKamokuTaikei(smartManager);

			bool kazei = ComUtil.GetValue<bool>(smartManager.IsKazei);
			bool kani = kazei && ComUtil.GetValue<bool>(smartManager.IsKani);
			list.ConsumptionCompanyType = kazei ? 1 : 0;
			list.ConsumptionTaxationType = kazei ? (kani ? 2 : 1) : (int?)null;
			list.ConsumptionSimpleBusinessType = kani ? ComUtil.GetValue<int>(smartManager.GetKaniKazeiJigyoKBN) : (int?)null;

			FileVersionInfo version = GetHostVersion();
			if (version != null)
			{
				list.MajorVersion = version.FileMajorPart;
				list.MinorVersion = version.FileMinorPart;
				list.PrivateVersion = version.FilePrivatePart;
			}
			list.ProductGrade = ComUtil.GetValue<int>(smartManager.GetKaikeiGrade);

			DateTime last = ComUtil.GetValue<DateTime>(smartManager.GetLastTorikomiDate);
			list.LastTorikomiDate = last <= UnsetDateLimit ? (DateTime?)null : last;
			list.AffectableDealingDate = ComUtil.GetValue<DateTime>(smartManager.GetAffectableDealingDate);
			list.RestrictImportDealingDateTo = ComUtil.GetValue<bool>(smartManager.IsShiwakeInputRestricted)
				? ComUtil.GetValue<DateTime>(smartManager.GetShiwakeRestrictDate)
				: (DateTime?)null;

			list.KanjoArray = new List<KanjoKamokuDataContract>();
			foreach (var rec in KamokuCache.Instance.LatestKamokuList)
			{
				koteiKanjoManager.SetupList((KoteiKamokuType)rec.koteiKanjoId, rec.dsGUID);
				list.KanjoArray.Add(ToDataContract(rec));
			}
			// 事業主貸・事業主借はサービス側の固定 ID で送る
			koteiKanjoManager.SetFixedToKamokuList(list.KanjoArray);
			return list;
		}

		private static KamokuTaikei GetKamokuTaikei(ISmartManager smartManager)
		{
			KamokuTaikei taikei = ComUtil.GetValue<bool>(smartManager.IsHojin) ? KamokuTaikei.Hojin : KamokuTaikei.Kojin;
			if (ComUtil.GetValue<bool>(smartManager.IsIppan))
			{
				taikei |= KamokuTaikei.Ippan;
			}
			if (ComUtil.GetValue<bool>(smartManager.IsFudosan))
			{
				taikei |= KamokuTaikei.Fudosan;
			}
			if (ComUtil.GetValue<bool>(smartManager.IsNogyo))
			{
				taikei |= KamokuTaikei.Nogyo;
			}
			return taikei;
		}

		private static KanjoKamokuDataContract ToDataContract(SmartKanjoRecord rec)
		{
			var kanjo = new KanjoKamokuDataContract()
			{
				KanjoId = rec.dsGUID,
				KanjoType = rec.type,
				KamokuGroup = rec.daiKBN,
				CategoryFlag = rec.type != (byte)KamokuType.Kamoku,
				KanjoName = rec.name,
				DebitCreditType = rec.dcSide,
				Rank1Order = rec.daiKBN,
				Rank2Order = rec.chuKBN,
				Rank3Order = rec.shoKBN,
				InvisibleFlag = !rec.showFlg,
				DeleteFlag = rec.statusFlg == StatusFlg.Deleted,
				AllowExportFlag = rec.type == (byte)KamokuType.Kamoku && rec.statusFlg != StatusFlg.Deleted,
				SearchKey = rec.searchKey,
				UpdateDate = rec.recTimeStamp,
				AllowHojoCreateFlag = rec.canAddHojo,
				RequireHojoFlag = rec.hojoKeikoku,
				HojoArray = new List<HojoKamokuDataContract>(),
			};
			if (rec.hojoCollection != null)
			{
				int count;
				rec.hojoCollection.GetCount(out count);
				for (int i = 0; i < count; i++)
				{
					SmartHojoRecord hojo;
					rec.hojoCollection.Get(i, out hojo);
					kanjo.HojoArray.Add(new HojoKamokuDataContract()
					{
						HojoId = hojo.dsGUID,
						HojoName = hojo.name,
						TypeDisplayOrder = hojo.order,
						DisplayOrder = hojo.order,
						SearchKey = hojo.searchKey,
						DeleteFlag = hojo.statusFlg == StatusFlg.Deleted,
						InvisibleFlag = !hojo.showFlg,
						UpdateDate = hojo.recTimeStamp,
					});
				}
			}
			return kanjo;
		}

		private static FileVersionInfo GetHostVersion()
		{
			try
			{
				return Process.GetCurrentProcess().MainModule.FileVersionInfo;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
