using System.ServiceModel;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.NorviTor.ProcessInterface
{
    /// <summary>
    /// バッチの結果を表します。
    /// ※Windows OS 使用前提.
    /// </summary>
    public enum BatchExitCode
    {
        /// <summary>
        /// ユーザが UAC をキャンセルしたため中断した場合
        /// </summary>
        UAC_Cancelled = -1,

        /// <summary>
        /// エラーは発生していない場合
        /// </summary>
        OK,

        /// <summary>
        /// スキップされた場合
        /// </summary>
        Skip,

        /// <summary>
        /// ２重起動が検知された場合
        /// </summary>
        Error_Mutex,

        /// <summary>
        /// 起動パラメータに誤りがある場合
        /// </summary>
        Error_CommandParam,

        /// <summary>
        /// ダウンロードに失敗した場合
        /// </summary>
        Error_Download,

        /// <summary>
        /// インストールに失敗した場合
        /// </summary>
        Error_Install,

        /// <summary>
        /// ユーザがキャンセルした場合
        /// </summary>
        Finish,

        /// <summary>
        /// 内部不明エラーの場合
        /// </summary>
        Unknown,

        /// <summary>
        /// 初期化処理のエラーが発生したばあい
        /// ※起動時に生成するコレクション内で
        /// エラー、もしくはプロパティのセットに失敗
        /// した場合など
        /// </summary>
        Error_Initialize,

        /// <summary>
        /// 実行ユーザが、対象パッケージに対しての更新権限が無い
        /// （管理者権限で起動した場合のみ＝管理者以外は起動できない）
        /// </summary>
        Unauthorized,

        /// <summary>
        /// リソースの生成中にエラーが起こったことを表します。
        /// ※サイレントダウンロードのみで利用.
        /// </summary>
        Error_DownloadManager,

        /// <summary>
        /// サイレント更新専用有無を判別するもの
        /// 製品のみ対応。
        /// </summary>
        Silent,

        /// <summary>
        /// この値を設定する場合、LastExitCodeの値は成功を表しますが、システムの再起動を要求しているインストーラが存在していることを表します。
        /// </summary>
        RebootRequired,

        /// <summary>
        /// メジャーバージョンアップバンドルの成功コードのみを表す値
        /// </summary>
        MajorVersionUp,

        // 実行処理 (YmUpdateBatch) と選択処理 (YmUpdate) は、同じコードを次の名前で使います。
        WarnBackground = UAC_Cancelled,
        Success = OK, Updated = OK,
        Normal = Skip,
        RepeatedRun = Error_Mutex,
        IllegalStartup = Error_CommandParam,
        DownloadFailed = Error_Download, AutoCancel = Error_Download,
        UpdateFailed = Error_Install, InstallError = Error_Install,
        Cancelled = Finish, Canceled = Finish, ForceExit = Finish,
        Error = Unknown, Abort = Unknown,
        Unpermitted = Unauthorized, UnauthorizedAccess = Unauthorized,
        NeedRestart = RebootRequired,

        // 選択処理だけが名前を持つコードです (実行処理は返しません)。
        NotFixedError = MajorVersionUp + 1, NotExec, AbortAndSelfUpdateFireworks, Terminated,
    }

    /// <summary>
    /// No name or namespace is set, so WCF derives the contract name from this interface and uses
    /// its default namespace. Renaming the interface therefore changes the contract that both
    /// processes must share. Rebuild and deploy the caller and the host together when renaming.
    /// </summary>
    [ServiceContract]
    public interface ICancelService
    {
        /// <summary>
        /// This is a request-reply operation because IsOneWay is not set. The caller waits until
        /// the host returns, faults or hits the binding's send timeout, even though nothing is
        /// returned. The action name comes from the method name, so renaming it breaks any peer
        /// still built against the old name.
        /// </summary>
        [OperationContract]
        void Cancel();
    }

    /// <summary>
    /// FireWorks と Installer とのやりとりを行うインターフェースです。
    /// </summary>
    [ServiceContract]
    public interface IUpdateBatchService
    {
        /// <summary>
        /// FireWorks からバンドル情報等の
        /// 各種情報を受け取るために使用します。
        /// </summary>
        [OperationContract]
        UpdateBatchContext GetContext();

        /// <summary>
        /// FireWorks からセキュリティトークンー名
        /// を受け取るために使用します。
        /// </summary>
        [OperationContract]
        string GetNetworkSecurityToken();

        /// <summary>
        /// FireWorks に対しバンドルのダウンロード
        /// 及び、バンドルインストールの結果報告を
        /// 終了する要求を送るために使用します。
        /// </summary>
        [OperationContract]
        void Close();
    }
}
