using System.Windows;

using Obtato.Kaikei.SmartRelation.Resources.Message;

namespace Obtato.Kaikei.SmartRelation.UI.Utility
{
	/// <summary>
	/// エラーメッセージの表示。キャプションは呼出元（ISmartRelation.Retrieve の messageCaption）が決める。
	/// </summary>
	public static class MessageBoxManager
	{
		public static string Caption { get; set; } = string.Empty;

		public static void ShowMessage(string message)
		{
			MessageBox.Show(message, Caption, MessageBoxButton.OK, MessageBoxImage.Warning);
		}

		/// <summary>
		/// ID の文言を表示する。文言のない ID は MSG999 の文言になる。
		/// </summary>
		public static void ShowMessage(ErrMsgID errMsgID)
		{
			ShowMessage(Message.ResourceManager.GetString(errMsgID.ToString(), Message.Culture) ?? Message.MSG999);
		}
	}
}
