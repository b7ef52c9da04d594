/*
 * Flag values for dealing validation errors. Each non-zero member is a distinct bit, so several
 * errors can combine in one value, and None means zero.
 */
using System;

namespace Obtato.Kaikei.SmartRelation.DataDef
{
	[FlagsAttribute]
	public enum DealingErrorKind
	{
		None = 0x00000000,		// エラーなし
		DealingDate	= 0x00000001,		// 日付エラー(形式に不備)
		Amount = 0x00000002,		// 必要額エラー
		CreditKanjo	= 0x00000004,		// 貸方科目エラー
		DebitKanjo = 0x00000008,		// 借方科目エラー
		DealingSummary = 0x00000010,		// 摘要エラー(バイトオーバー、応答無しなど)
		TaishogaiShohyo = 0x00000020,		// 対象外の科目で書類はあり
		ShohyoShubetsu = 0x00000040		// 書類不足エラー
	}
}
