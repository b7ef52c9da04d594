namespace Obtato.YmUpdateBatch
{
	/// <summary>
	/// 実行処理のフェーズです。起動時はダウンロードです。
	/// </summary>
	internal enum UpdatePhase
	{
		/// <summary>ダウンロード中</summary>
		Download,

		/// <summary>インストール中</summary>
		Install,
	}
}
