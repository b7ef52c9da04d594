using System;

namespace Obtato.Kaikei.Plugin.Contract
{
	/// <summary>
	/// メインメニューからメンテナンスモジュールを読み込ませるローダーを表現します。
	/// </summary>
	public interface ILoader
	{
		/// <summary>
		/// 初期化処理を行います。
		/// </summary>
		/// <param name="hwndMainWnd">メインウィンドウのハンドル</param>
		void OnLoad(IntPtr hwndMainWnd);

		/// <summary>
		/// 事前の設定処理の実行を指示します。
		/// </summary>
		void PreLoad();

		/// <summary>
		/// ローダー終了（プラグイン終了）処理を行います。
		/// </summary>
		void OnUnload();
	}
}
