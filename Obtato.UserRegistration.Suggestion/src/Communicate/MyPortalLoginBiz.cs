using System.Windows;
using System.Windows.Interop;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Login;
using Obtato.UserRegistration.Suggestion.OpeLog;

namespace Obtato.UserRegistration.Suggestion.Communicate
{
	/// <summary>
	/// ログイン後の処理
	/// </summary>
	internal class MyPortalLoginBiz
	{
		/// <summary>
		/// 実行
		/// </summary>
		public bool Execute(string obtatoID, string password, bool savePass, Window parent)
		{
			// 未入力チェックを徹底している前提のため、MessageDialogによるメッセージの表示は行わない
			MCUserManagerSigleton.Instance.ObtatoID = obtatoID;
			// The credentials go into the shared user manager before the sign-in runs; the sign-in
			// dialog is opened with the ID filled in.
			MCUserManagerSigleton.Instance.Password = password;
			MCUserManagerSigleton.Instance.SavePassword = savePass;

			// ポータルへログイン        
			var parentHandle = new WindowInteropHelper(parent);
			// The sign-in (login dialog, then progress dialog) blocks on the parent window's handle.
			var login = new LoginWorkflow();
			var result = login.Execute(parentHandle.Handle, obtatoID);

			// ログイン成功時、ログ出力。
			if (result)
			{
				// Log flags are written only on success; a failed login leaves whatever values the
				// log item already held.
				LogOutputContents.Instance.Item.IsSuccessLogin = 1;
				LogOutputContents.Instance.Item.IsSaveLoginStatus = savePass ? 1 : 0;
			}

			return result;
		}
	}
}
