using System;
using System.Runtime.InteropServices;

using Obtato.Kaikei.SmartRelation.Biz;

namespace Obtato.Kaikei.SmartRelation.Interop
{
	#region KamokuId

	/// <summary>
	/// 勘定科目ID・補助科目IDの組。SmartKamokuRecord に埋め込まれる。
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct KamokuId
	{
		public int kanjoId;
		public int hojoId;
	}

	#endregion

	#region ZeiKBN / ZeiId

	/// <summary>
	/// 会計側の消費税区分（課税区分・事業区分・税率区分）。フィールド順は KaikeiZeiKBN と同じ。
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ZeiKBN
	{
		public KazeiKBN kazeiKBN;
		public JigyoKBN jigyoKBN;
		public RateKBN rateKBN;
	}

	/// <summary>
	/// 消費税区分と税計算区分の組。
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ZeiId
	{
		public ZeiKBN zeiKBN;
		public ZeiKeisanKBN zeiKeisanKBN;

		/// <summary>
		/// 区分なし（標準）。税額を計算しない側に設定する。
		/// </summary>
		public static ZeiId Null
		{
			get
			{
				var zeiId = new ZeiId();
				zeiId.Init();
				return zeiId;
			}
		}

		/// <summary>
		/// 税区分「不明」。変換できなかった税区分に設定する。
		/// </summary>
		public static ZeiId Fumei
		{
			get
			{
				var zeiId = new ZeiId();
				zeiId.Init();
				zeiId.zeiKBN.kazeiKBN = KazeiKBN.ZID_K_Fumei;
				return zeiId;
			}
		}

		/// <summary>
		/// 全区分を「なし・不明」に戻す。
		/// </summary>
		public void Init()
		{
			zeiKBN.kazeiKBN = KazeiKBN.ZID_K_None;
			zeiKBN.jigyoKBN = JigyoKBN.ZID_J_Fumei;
			zeiKBN.rateKBN = RateKBN.ZID_R_None;
			zeiKeisanKBN = ZeiKeisanKBN.ZID_C_None;
		}
	}

	#endregion

	#region ShiwakeSide / SmartShiwakeRecord

	/// <summary>
	/// 仕訳の借方または貸方の一方。
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct ShiwakeSide
	{
		public int kanjoId;
		public int hojoId;
		public int bumonId;
		public double amount;
		public double zeiAmount;
		public ZeiId zeiId;
	}

	/// <summary>
	/// EntryShiwake に渡す仕訳1行。tekiyo・memo は 64 文字＋終端。
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct SmartShiwakeRecord
	{
		public int DetailNo;
		public DateTime TorihikiDate;
		public ShiwakeSide debitSide;
		public ShiwakeSide creditSide;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
		public string tekiyo;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
		public string memo;
		[MarshalAs(UnmanagedType.I1)]
		public FusenKind husen1;
		[MarshalAs(UnmanagedType.I1)]
		public FusenKind husen2;
		public bool statusFlg;
		[MarshalAs(UnmanagedType.I4)]
		public InvoiceKBN invoicdeKBN;
		public SaaSRendoData saasdata;
	}

	#endregion
}
