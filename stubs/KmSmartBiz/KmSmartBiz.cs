// Stand-in for KmSmartBiz.dll, the accounting program's native engine behind part 054, compiled into
// 054 in place of the DLL's three exported functions (054's Interop/KmSmartBiz.cs calls them): the
// objects ISmartManager, IShiwakeCollection and IRelationBackup with the members 054 calls, over the
// book in the data file (SmartBook). Each answers from the book and what it is sent; members 054 does
// not call are not implemented. There is no COM here: the objects are plain managed objects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Obtato.Kaikei.SmartRelation.Biz;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.SmartRelation.Interop
{
	public static partial class KmSmartBiz
	{
		private static int NativeCreateSmartManager(out ISmartManager value)
		{
			value = new SmartManager();
			return 0;
		}

		private static int NativeCreateShiwakeCollection(out IShiwakeCollection value)
		{
			value = new ShiwakeCollection();
			return 0;
		}

		private static int NativeCreateRelationBackup(out IRelationBackup value)
		{
			value = new RelationBackup();
			return 0;
		}
	}

	public class ShiwakeCollection : RecordCollection<SmartShiwakeRecord>, IShiwakeCollection { }

	public class HojoCollection : RecordCollection<SmartHojoRecord>, IHojoCollection { }

	/// <summary>The book's office, periods, accounts and entries, as the engine answers them.</summary>
	public class SmartManager : ISmartManager
	{
		private SmartBook book;

		public void Initialize() { book = SmartBook.Load(); }
		public void IsHojin(out bool value) { value = book.IsHojin; }
		public void IsIppan(out bool value) { value = book.IsIppan; }
		public void IsFudosan(out bool value) { value = book.IsFudosan; }
		public void IsNogyo(out bool value) { value = book.IsNogyo; }
		public void IsFudosanKengyo(out bool value) { throw new NotImplementedException(); }
		public void UseSeizoGenka(out bool value) { throw new NotImplementedException(); }
		public void GetJigyoshoName(out string value) { value = book.JigyoshoName; }
		public void GetBOP(out DateTime value) { value = CurrentNendo.BOP; }
		public void GetEOP(out DateTime value) { value = CurrentNendo.EOP; }
		public void GetNendoCount(out int value) { value = book.Nendo.Count; }
		public void GetBOPByIndex(int index, out DateTime value) { value = book.Nendo[index].BOP; }
		public void GetEOPByIndex(int index, out DateTime value) { value = book.Nendo[index].EOP; }
		public void IsCurrentNendo(int index, out bool value) { value = book.Nendo[index].Current; }
		public void GetHyojiNendo(int index, out DateTime value) { value = book.Nendo[index].HyojiNendo; }
		public void GetAffectableDealingDate(out DateTime value) { value = book.AffectableDealingDate; }
		public void GetKaikeiGrade(out int value) { value = book.KaikeiGrade; }
		public void GetKaishaGUID(out Guid value) { value = book.KaishaGUID; }
		public void IsDai6shu(out bool value) { throw new NotImplementedException(); }
		public void GetStartDateDai6Shu(out DateTime value) { throw new NotImplementedException(); }
		public void IsKazei(out bool value) { value = book.IsKazei; }
		public void IsKani(out bool value) { value = book.IsKani; }
		public void GetKaniKazeiJigyoKBN(out int value) { value = book.KaniKazeiJigyoKBN; }
		public void GetRoundMethod(out int value) { value = book.RoundMethod; }
		public void IsShiwakeInputRestricted(out bool value) { value = book.ShiwakeRestrictDate.HasValue; }
		public void GetShiwakeRestrictDate(out DateTime value) { value = book.ShiwakeRestrictDate.GetValueOrDefault(); }
		public void GetLastTorikomiDate(out DateTime value) { value = book.LastTorikomiDate; }

		public void SetLastTorikomiDate(DateTime value)
		{
			book.LastTorikomiDate = value;
			book.Save();
		}

		public void QueryCurrentKanjo(object col, bool includeHistory) { FillKanjo((IKanjoCollection)col); }
		public void QueryLatestKanjo(object col, bool includeHistory) { FillKanjo((IKanjoCollection)col); }

		public void GetParentKamokuId(int type, out int value)
		{
			value = book.ParentKamoku.Where(p => p.Type == type).Select(p => p.KanjoId).FirstOrDefault();
		}

		public void GetKaribaraiId(out int value) { value = book.KaribaraiId; }
		public void GetKarikukeId(out int value) { value = book.KarikukeId; }
		public void QueryFeedbackData(object col) { book.Feedback.ForEach(((IFeedbackCollection)col).Add); }
		public void QueryShiwakeRuleData(object col) { book.ShiwakeRule.ForEach(((IShiwakeRuleCollection)col).Add); }

		public void IncreaseCounters(bool bIncFeedbackCounter, bool bIncShwiakeRuleCounter)
		{
			book.FeedbackCounter += bIncFeedbackCounter ? 1 : 0;
			book.ShiwakeRuleCounter += bIncShwiakeRuleCounter ? 1 : 0;
			book.Save();
		}

		/// <summary>Saves the rows in the collection as one journal entry.</summary>
		public void EntryShiwake(object col)
		{
			var rows = (IShiwakeCollection)col;
			int count;
			rows.GetCount(out count);
			var entry = new SmartBookShiwake();
			for (int i = 0; i < count; i++)
			{
				SmartShiwakeRecord row;
				rows.Get(i, out row);
				entry.Row.Add(row);
			}
			book.Shiwake.Add(entry);
			book.Save();
		}

		/// <summary>The saved rows with a side whose tax class is unknown.</summary>
		public void ZeiFumeiCount(out int value)
		{
			value = book.Shiwake.SelectMany(s => s.Row).Count(r =>
				r.debitSide.zeiId.zeiKBN.kazeiKBN == KazeiKBN.ZID_K_Fumei || r.creditSide.zeiId.zeiKBN.kazeiKBN == KazeiKBN.ZID_K_Fumei);
		}

		public void IsValidZeiKBN(ZeiKBN zeiKBN, out bool value) { value = book.ValidZeiKBN.Contains(zeiKBN); }

		public void GetZeiRate(DateTime date, out RateKBN rateKBN)
		{
			rateKBN = book.ZeiRate.Where(r => r.From <= date).OrderBy(r => r.From).Select(r => r.Rate).LastOrDefault();
		}

		public void IsUseShiwakeShonin(out bool value) { value = book.UseShiwakeShonin; }

		public void IsShiwakeAdmitted(Guid torihikiId, out bool value)
		{
			value = book.Shiwake.Any(s => s.Admitted && s.Row.Any(r => r.saasdata.guidTorihikiId == torihikiId));
		}

		/// <summary>Adds (or, for an id it holds, replaces) an account or a sub-account.</summary>
		public void AppendKamoku(SmartKamokuRecord rec)
		{
			if (rec.isKanjo)
			{
				int id = rec.id.kanjoId != 0 ? rec.id.kanjoId : book.Kanjo.Select(k => k.kanjoId).DefaultIfEmpty().Max() + 1;
				book.Kanjo.RemoveAll(k => k.kanjoId == id);
				book.Kanjo.Add(new SmartKanjoRecord
				{
					kanjoId = id, isKanjo = true, statusFlg = rec.statusFlg, userId = rec.userId, dsGUID = rec.dsGuid,
					useType = rec.useType, type = (byte)rec.kamokuGroup.type, daiKBN = (byte)rec.kamokuGroup.daiKBN,
					chuKBN = rec.kamokuGroup.chuKBN, shoKBN = rec.kamokuGroup.shoKBN, tokubetsuKBN = rec.kamokuGroup.tokubetsuKBN,
					name = rec.name, code1 = rec.code.string1, code2 = rec.code.string2, code3 = rec.code.string3,
					dcSide = (byte)rec.dcSide, kazeiKBN = (int)rec.zeiId.zeiKBN.kazeiKBN, rateKBN = (int)rec.zeiId.zeiKBN.rateKBN,
					jigyoKBN = (int)rec.zeiId.zeiKBN.jigyoKBN, zeiKeisanKBN = (int)rec.zeiId.zeiKeisanKBN, hojoKeikoku = rec.hojoKeikoku,
					oyaKanjoId = rec.oyaKanjoId, hojoNum = rec.hojoNum, hojoCommonId = rec.hojoCommonId, koteiKanjoId = (int)rec.koteiKanjoId,
					roundMethod = (int)rec.roundMethod, showFlg = rec.showFlg, addInfo = (byte)rec.addInfo,
					gokeiKamokuType = (byte)rec.gokeiKamokuType, yoyakuFlg = rec.yoyakuFlg, shuyakuFlg = rec.shuyakuFlg,
					useTorihikisaki = rec.useTorihikisaki, uneditable = rec.uneditable, modifyFlg = rec.modifyFlg,
					kessanShoItemId = rec.kessanShoItemId, recTimeStamp = DateTime.Now,
				});
			}
			else
			{
				int parent = rec.oyaKanjoId;
				int id = rec.id.hojoId != 0 ? rec.id.hojoId : book.Hojo.Where(h => h.kanjoId == parent).Select(h => h.hojoId).DefaultIfEmpty().Max() + 1;
				book.Hojo.RemoveAll(h => h.kanjoId == parent && h.hojoId == id);
				book.Hojo.Add(new SmartHojoRecord
				{
					kanjoId = parent, hojoId = id, statusFlg = rec.statusFlg, userId = rec.userId, dsGUID = rec.dsGuid,
					name = rec.name, code1 = rec.code.string1, code2 = rec.code.string2, code3 = rec.code.string3,
					kazeiKBN = (int)rec.zeiId.zeiKBN.kazeiKBN, rateKBN = (int)rec.zeiId.zeiKBN.rateKBN,
					jigyoKBN = (int)rec.zeiId.zeiKBN.jigyoKBN, zeiKeisanKBN = (int)rec.zeiId.zeiKeisanKBN, order = rec.order,
					isHojoCommon = rec.isHojoCommon, oyaKanjoId = parent, roundMethod = (int)rec.roundMethod, showFlg = rec.showFlg,
					modifyFlg = rec.modifyFlg, recTimeStamp = DateTime.Now,
				});
			}
			book.Save();
		}

		public void RenewJigyoshoToken(Guid value)
		{
			book.KaishaGUID = value;
			book.Save();
		}

		public void QueryCurrentBumon(object col) { book.Bumon.ForEach(((IBumonCollection)col).Add); }
		public void QueryLatestBumon(object col) { book.Bumon.ForEach(((IBumonCollection)col).Add); }
		public void AppendBumon(SmartBumonRecord rec) { throw new NotImplementedException(); }
		public void IsExtFusenSetteiAvailable(out bool value) { value = book.ExtFusenSettei; }
		public void IsExtFusenSuironAvailable(out bool value) { value = book.ExtFusenSuiron; }
		public void GetZeiKeisanKBN(out ZeiKeisanKBN value) { value = book.ZeiKeisanKBN; }

		private SmartBookNendo CurrentNendo
		{
			get { return book.Nendo.FirstOrDefault(n => n.Current) ?? book.Nendo.Last(); }
		}

		private void FillKanjo(IKanjoCollection col)
		{
			foreach (var kanjo in book.Kanjo)
			{
				var rec = kanjo;
				var hojo = new HojoCollection();
				book.Hojo.Where(h => h.kanjoId == kanjo.kanjoId).ToList().ForEach(hojo.Add);
				rec.hojoCollection = hojo;
				col.Add(rec);
			}
		}
	}

	/// <summary>The book's backup: a copy of the data file, named as asked.</summary>
	public class RelationBackup : IRelationBackup
	{
		private SmartBook book;

		public void Initialize() { book = SmartBook.Load(); }

		public void Backup(IntPtr pApplication, string backupPath, string backupName)
		{
			try
			{
				Directory.CreateDirectory(backupPath);
				File.Copy(SmartBook.FilePath, Path.Combine(backupPath, backupName + "." + Extension), true);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				throw new COMException(ex.Message, ex.HResult);
			}
		}

		public void GetBackupPath(out string value) { value = Path.Combine(Path.GetDirectoryName(SmartBook.FilePath), "Backup"); }
		public void GetAutoBackupPath(out string value) { value = Path.Combine(Path.GetDirectoryName(SmartBook.FilePath), "AutoBackup"); }
		public void GetBackupName(out string value) { value = book.JigyoshoName; }
		public void GetBackupFilter(out string value) { throw new NotImplementedException(); }
		public void GetBackupExtension(out string value) { value = Extension; }

		private const string Extension = "xml";
	}
}
