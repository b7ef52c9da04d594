using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
	/// <summary>
	/// ドライブキャッシュフォルダアップロードの戻り値を表すクラスです。
	/// </summary>
	/// <remarks>
	/// <note type="note">
	/// <list type="bullet">
	/// <listheader>プロパティ</listheader>
	/// <item>ResultType-「正常終了」「異常終了」を指定</item>
	/// <item>ResultCode-動作結果を表すコードが入る</item>
	/// <item>ResultMessage-動作結果を表す文字列が入る。表示用</item>
	/// </list>
	/// </note>
	/// </remarks>
	[DataContract()]
	public class ObtatoDriveUploadCacheFileResult
	{
		/// <summary>
		/// 結果ステータスを指定または取得します。 
		/// 正常終了か異常終了を「ステータス」に指定してください。
		/// </summary>
		[DataMember()]
		public ResultType ResultType { get; set; }
		/// <summary>
		/// 結果コードを指定します。
		/// </summary>
		[DataMember()]
		public string ResultCode { get; set; }
		/// <summary>
		/// 結果メッセージを指定します。
		/// </summary>
		[DataMember()]
		public string ResultMessage { get; set; }
	}
}
