using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Obtato.Kaikei.SmartRelation
{
	/// <summary>
	/// SmartRelationを呼び出すための外部インターフェース
	/// </summary>
	[ComVisible(true)]
	[Guid("F535D3BA-4250-4883-8582-6898BF623488")]
	public interface ISmartRelation
	{
		/// <summary>
		/// 科目・摘要代入のための取得処理を実行する際に呼び出すメソッドです。
		/// 取得結果の確認と画面への反映を行うには Feedback() を行なってください。
		/// </summary>
		/// <param name="application">呼出元アプリケーション</param>
		/// <param name="parent">子ウィンドウを生成する基となる親ウィンドウ</param>
		/// <param name="smartMode">実行モード</param>
		/// <param name="settingMode">設定の実行モード</param>
		/// <param name="pageId">どのページから呼び出されたのか(０で初期値)</param>
		/// <param name="messageCaption">エラーダイアログなどを表示する場合に使うキャプション</param>
		/// <param name="isFirstExecute">今回フォーム作成後始めての実行なら、真</param>
		/// <param name="needToSendBumonList">部門リストの送信が必要なら、真</param>
		/// <param name="needRerun">(OUT)「全て反映して実行」ボタンならば、真</param>
		/// <returns>成功なら真</returns>
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		bool Retrieve(
			IntPtr application,
			IntPtr parent,
			int smartMode,
			int settingMode,
			int pageId,
			string messageCaption,
			bool isFirstExecute,
			bool needToSendBumonList,
			out bool needRerun);

		/// <summary>
		/// 取得結果を画面に反映する
		/// </summary>
		/// <param name="parent">親フォーム</param>
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		void Feedback(IntPtr parent);
	}
}
