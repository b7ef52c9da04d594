using System;

using Obtato.Kaikei.SmartRelation.Biz;

namespace Obtato.Kaikei.SmartRelation.Interop
{
	/// <summary>
	/// 連携用レコードを既定値で作成する。
	/// </summary>
	public static class CommonRecExt
	{
		/// <summary>
		/// 追加する勘定科目・補助科目のレコード。表示中・有効で、税区分と端数処理は科目の既定に従う。
		/// </summary>
		public static SmartKamokuRecord CreateKamokuRecord(bool isKanjo)
		{
			var rec = new SmartKamokuRecord();
			rec.isKanjo = isKanjo;
			rec.code = new CodeSet() { string1 = string.Empty, string2 = string.Empty, string3 = string.Empty };
			rec.kamokuGroup = new KamokuGroup() { type = KamokuType.Kamoku };
			rec.dcSide = DC_Side.NoType;
			rec.name = string.Empty;
			rec.roundMethod = NUMROUND.RoundNothing;
			rec.showFlg = true;
			rec.statusFlg = StatusFlg.Active;
			rec.zeiId = ZeiId.Null;
			return rec;
		}

		/// <summary>
		/// 仕訳1行。借方・貸方とも空の側で作成する。
		/// </summary>
		public static SmartShiwakeRecord CreateSaaSShiwakeData()
		{
			var rec = new SmartShiwakeRecord();
			rec.debitSide = CreateShiwakeSide();
			rec.creditSide = CreateShiwakeSide();
			rec.tekiyo = string.Empty;
			rec.memo = string.Empty;
			rec.husen1 = FusenKind.FK1_None;
			rec.husen2 = FusenKind.FK2_None;
			rec.saasdata = new SaaSRendoData() { szReserveString1 = string.Empty, szReserveString2 = string.Empty };
			return rec;
		}

		/// <summary>
		/// 科目なし・金額 0 の側。部門は全社。
		/// </summary>
		public static ShiwakeSide CreateShiwakeSide()
		{
			var side = new ShiwakeSide();
			side.bumonId = (int)BumonFixedId.Company;
			side.zeiId = ZeiId.Null;
			return side;
		}
	}
}
