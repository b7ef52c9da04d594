using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
  /// <summary>
  /// ObtatoDriveアップロードの情報を定義する静的クラス
  /// </summary>
  public static class ObtatoDriveUploadEvent
  {
    /// <summary>
    /// 共有プロセスパスのMMF名
    /// </summary>
    public static readonly string MMFName_SharedProcessPath = @"Local\CommunicateMMF-{0630ED09-B221-4EB3-AAED-E27D83C205CD}";

    /// <summary>
    /// アップロードフォルダパスのMMF名
    /// </summary>
    public static readonly string MMFName_UploadFolderPath = @"Local\CommunicateMMF-{4B8CF93F-F8AB-4363-80C1-DA9C6B98A30C}";

    /// <summary>
    /// キャッシュフォルダパスのMMF名
    /// </summary>
    public static readonly string MMFName_CacheFolderPath = @"Local\CommunicateMMF-{04C4D2A5-E770-4323-8883-EB2751216BF7}";

    /// <summary>
    /// アップロードステータスのMMF名
    /// </summary>
    public static readonly string MMFName_UploadStatus = @"Local\CommunicateMMF-{D7846754-9A6D-4DE4-A257-634C5288333B}";

    /// <summary>
    /// Exceptionメッセージのメモリマップドファイル名
    /// </summary>
    public static readonly string MMFName_ExceptionMessage = @"Local\CommunicateMMF-{98F97643-F632-4736-867D-F1ADE50AF05D}";

    /// <summary>
    /// アップロードのミューテックス名
    /// </summary>
    public static readonly string UploadMutexName = @"Global\Obtato.ObtatoDrive.Upload";

    /// <summary>
    /// 共有プロセスパスの構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ProcessInfo
    {
      /// <summary>
      /// 共有プロセスパス
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
      public string SharedProcessPath;
    }

    /// <summary>
    /// 状態区分列挙型
    /// </summary>
    public enum Status
    {
      /// <summary>
      /// デフォルト
      /// </summary>
      DEFAULT = 0,

      /// <summary>
      /// 正常終了
      /// </summary>
      COMPLETE = 1,

      /// <summary>
      /// 異常終了
      /// </summary>
      FAILED = 2,

      /// <summary>
      /// キャンセルされた
      /// </summary>
      CANCEL = 3,

      /// <summary>
      /// 処理中
      /// </summary>
      PROCESSING = 4,
    }

    /// <summary>
    /// アップロードフォルダパスの構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UploadInfo
    {
      /// <summary>
      /// アップロードフォルダパス
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
      public string UploadFolderPath;
    }

    /// <summary>
    /// アップロード結果の構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UploadResultInfo
    {
      /// <summary>
      /// キャッシュフォルダパス
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
      public string CacheFolderPath;
    }

    /// <summary>
    /// アップロードステータスの構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UploadStatus
    {
      /// <summary>
      /// ステータス
      /// </summary>
      public Status Status;
    }

    /// <summary>
    /// Exception情報格納用構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YDExceptionInfo
    {
      /// <summary>
      /// Exceptionメッセージ
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
      public string YDExceptionMessage;
    }
  }
}
