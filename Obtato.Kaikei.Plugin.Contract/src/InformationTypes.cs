using System;
namespace Obtato.Kaikei.Plugin.Contract
{
	/// <summary>
	/// 基本情報の種類
	/// </summary>
	[Flags]
	public enum BaseInfoType
	{
		/// <summary>
		/// 科目体系
		/// </summary>
		KamokuTaikei = 0x0001,

		/// <summary>
		/// 申告表種類
		/// </summary>
		ShinkokuKind = 0x0002,
	}

	/// <summary>
	/// バッチ 処理の種類
	/// </summary>
	public enum BatchType
	{
		/// <summary>
		/// 前事業年度のデータを当事業年度にコピー
		/// </summary>
		CopyData,

		/// <summary>
		/// 繰越
		/// </summary>
		CarryOver,

		/// <summary>
		/// 再処理
		/// </summary>
		Again,

		/// <summary>
		/// 複製
		/// </summary>
		Replica,

		/// <summary>
		/// バックアップ
		/// </summary>
		Backup,

		/// <summary>
		/// 復元
		/// </summary>
		Restore,

		/// <summary>
		/// 削除
		/// </summary>
		Remove,

		/// <summary>
		/// 初期イメージのバックアップ
		/// </summary>
		BackupInitImage,

		/// <summary>
		/// 初期イメージの復元
		/// </summary>
		RestoreInitImage,

		/// <summary>
		/// 前年度データをすべてコピー
		/// </summary>
		/// <remarks>処理内容の詳細については<see cref="CopyData"></see>を参考にしてください。</remarks>
		CopyAllData,
	}
}
