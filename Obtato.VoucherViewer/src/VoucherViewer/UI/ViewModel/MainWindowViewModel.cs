using System.Collections.Generic;
using Obtato.VoucherViewer.Biz.Worker;
using Obtato.VoucherViewer.Files;
using Obtato.VoucherViewer.Model;
using Obtato.VoucherViewer.Model.LpDataModel;

namespace Obtato.VoucherViewer.UI.ViewModel
{
    /// <summary>
    /// メインウィンドウViewModel。証憑の表示処理とワーカーが共有する状態を持ちます (SharedVM)。
    /// </summary>
    public class MainWindowViewModel : BaseViewModel
    {
        private static MainWindowViewModel _sharedVM;

        private string _errorTypeMessage;
        private bool _isIncompleteReportVisible;

        /// <summary>
        /// 共有のインスタンス (初めて使うときに作ります)
        /// </summary>
        public static MainWindowViewModel SharedVM
        {
            get
            {
                if (_sharedVM == null)
                {
                    _sharedVM = new MainWindowViewModel();
                }
                return _sharedVM;
            }
        }

        /// <summary>
        /// コンストラクタ。一時設定はファイルから読み、読めなければ空の設定を使います。
        /// </summary>
        public MainWindowViewModel()
        {
            AccessToken = string.Empty;
            DealingInfoList = new List<DealingInfo>();
            TempSettings = TemporarySettings.Load() ?? new TemporarySettings();
            Settings = new VoucherViewerSettingsDto
            {
                PreDownloadSettings = new PreDownloadSettingsDto(),
                AuthImageSettings = new AuthImageSettingsDto()
            };
            NextChecksumInfo = new ChecksumInfo();
            PreDownloadWorker = new PreDownloadWorkerBiz();
            ExtractVoucherPdfWorker = new ExtractVoucherPdfWorkerBiz();
            ExtractVoucherZipWorker = new ExtractVoucherZipWorkerBiz();
        }

        /// <summary>ユーザー情報を取得したときのアクセストークン</summary>
        public string AccessToken { get; set; }

        /// <summary>ユーザーID (マイページ利用者ID)</summary>
        public string UserId { get; set; }

        /// <summary>記帳代行の仲介ライセンスの有無</summary>
        public bool UserHasLicence { get; set; }

        /// <summary>認可キーを取得済みの取引情報</summary>
        public List<DealingInfo> DealingInfoList { get; private set; }

        /// <summary>一時設定</summary>
        public TemporarySettings TempSettings { get; set; }

        /// <summary>証憑ビューアー設定</summary>
        public VoucherViewerSettingsDto Settings { get; set; }

        /// <summary>呼出し元から受け取った表示要求のデータ</summary>
        public LpDataModel LpData { get; set; }

        /// <summary>証憑画像の読込中か</summary>
        public bool IsLoadImage { get; set; }

        /// <summary>次に行う証憑登録確認</summary>
        public ChecksumInfo NextChecksumInfo { get; private set; }

        /// <summary>事前ダウンロードワーカー</summary>
        public PreDownloadWorkerBiz PreDownloadWorker { get; private set; }

        /// <summary>PDF展開ワーカー</summary>
        public ExtractVoucherPdfWorkerBiz ExtractVoucherPdfWorker { get; private set; }

        /// <summary>ZIP展開ワーカー</summary>
        public ExtractVoucherZipWorkerBiz ExtractVoucherZipWorker { get; private set; }

        /// <summary>
        /// 証憑エラーの種類に応じたメッセージ
        /// </summary>
        public string ErrorTypeMessage
        {
            get { return _errorTypeMessage; }
            set
            {
                if (_errorTypeMessage != value)
                {
                    _errorTypeMessage = value;
                    NotifyPropertyChanged("ErrorTypeMessage");
                }
            }
        }

        /// <summary>
        /// 不備報告を表示するか
        /// </summary>
        public bool IsIncompleteReportVisible
        {
            get { return _isIncompleteReportVisible; }
            set
            {
                if (_isIncompleteReportVisible != value)
                {
                    _isIncompleteReportVisible = value;
                    NotifyPropertyChanged("IsIncompleteReportVisible");
                }
            }
        }
    }
}
