namespace Obtato.Drive.Client.Common
{
  /// <summary>
  /// ファイルの転送種別
  /// </summary>
  public enum FileTransferType
  {
    /// <summary>アップロード</summary>
    Upload,
    /// <summary>ダウンロード</summary>
    Download,
  }

  /// <summary>
  /// 転送種別の表示文言
  /// </summary>
  public static class FileTransferTypeExtension
  {
    public static string DisplayString(this FileTransferType type)
    {
      return type == FileTransferType.Upload ? "アップロード" : "ダウンロード";
    }
  }
}
