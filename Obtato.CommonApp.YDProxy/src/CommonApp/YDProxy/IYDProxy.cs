using System;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.YDProxy
{
	/// <summary>
	/// IDispatchで操作させるため、必ず明示的に当WinFormを指定したIDが必要になる
	/// </summary>
	[Guid(@"A023FC2B-344D-4684-8730-CAD35CFEA4CA")]
	public interface IYDProxy
	{
		/// <summary>
		/// テータドライブサイトをWebブラウザで開きます。
		/// </summary>
		void StartObtatoDrive();

		/// <summary>
		/// テータドライブの接続設定がされていることを確認します。
		/// </summary>
		/// <returns>
		/// true：ユーザーID・パスワードが登録されている
		/// false：ユーザーID・パスワードが登録されていない
		/// </returns>
		bool CheckLoginSetting();
		
		/// <summary>
		/// テータドライブのバックアップデータを送信します。
		/// </summary>
		/// <param name="prod">送信元の製品種別</param>
		/// <param name="filePath">送信対象ファイルのパス</param>
		void SendBackupFile(ProductKind prod, string filePath);
		
		/// <summary>
		/// テータドライブの自動バックアップデータを送信します。
		/// </summary>
		/// <param name="prod">送信元の製品種別</param>
		/// <param name="filePath">送信対象ファイルのパス</param>
		void SendAutoBackupFile(ProductKind prod, string filePath);

		/// <summary>
		/// テータドライブの相手先に作成申請するためのデータを作成し、
		/// EXD送信ツールに引き渡します。
		/// </summary>
		/// <param name="prod">送信元の製品種別</param>
		/// <param name="filePath">送信対象ファイルのパス</param>
		void SendSoujyuFile(ProductKind prod, string filePath);

		/// <summary>
		/// 読取り専用と判断された場合のメッセージを表示する
		/// </summary>
		/// <param name="windowHandle">ウィンドウハンドル</param>
		/// <param name="dialogTitle">決算ドライブの最新情報タイトル</param>
		/// <returns>ButtonId</returns>
		ButtonId ShowReadOnlyWarning( IntPtr windowHandle, string dialogTitle);

		/// <summary>
		/// 指定したパスがテータドライブのキャッシュ保存場所であることを確認する
		/// </summary>
		/// <param name="path">ドキュメント格納フォルダパス</param>
		/// <returns>指定したパスがテータドライブのキャッシュ保存場所の場合はtrue、それ以外はflase</returns>
		bool IsCacheFolder(string path);

		/// <summary>
		/// 移行ツールのインポートファイルを送信する
		/// </summary>
		/// <param name="filePath">送信対象ファイルのパス</param>
		/// <returns>結果メッセージ「免許証をご確認・ご用意ください」が押下されたかどうか[押下：0、押下無し：1]</returns>
		int SendMigrationToolFile(string filePath);
	}

	/// <summary>
	/// Values cross the COM boundary as integers, so each member keeps its explicit number;
	/// renumbering or reordering breaks callers already built against these values.
	/// </summary>
	[ComVisible(true)]
	public enum ProductKind
	{
		/// <summary>
		/// Callers pass this as the sending product for backup uploads; SendMigrationToolFile takes
		/// no product.
		/// </summary>
		Kaikei = 0,
		Hanbai = 1,
		Kyuyo = 2,
		Kokyaku = 3,
		Seikyu = 4,
	}

    /// <summary>
    /// ShowReadOnlyWarning returns one of these; None is zero, so an unset result reads as no
    /// button pressed. Keep the numbers fixed for COM callers.
    /// </summary>
    [ComVisible(true)]
    public enum ButtonId { None = 0, OK = 1, ObtatoDrive = 2, Faq = 3 }
}
