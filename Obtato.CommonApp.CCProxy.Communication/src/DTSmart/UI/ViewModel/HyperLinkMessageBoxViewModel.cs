/*
 * Backs a WPF message box that shows a title, a message, an icon and a hyperlink, each exposed as
 * a read-only property for binding. The constructor stores the inputs, turns the chosen
 * MessageBoxImage into a bitmap icon once, and wires two commands: LinkNavigate for the link, and
 * CloseCommand, which only forwards to the close action supplied by the view. IsTopmost is the
 * only property that can change after construction and the only one that raises PropertyChanged.
 */
using System.ComponentModel;
using System.Windows.Media;
using Obtato.CommonApp.CCProxy.Communication.Command;
using Obtato.CommonApp.CCProxy.Communication.DTVouchers.UI.Command;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel
{
    /// <summary>
    /// ハイパーリンク表示が出来るメッセージボックスのVM
    /// </summary>
    public class HyperLinkMessageBoxViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// ウィンドウがアクティブ表示かどうか 
        /// </summary>
        private bool _isTopmost;
        /// <summary>
        /// メッセージボックスのタイトル
        /// </summary>
        public string Title { get; private set; }
        /// <summary>
        /// メッセージボックスで表示するダイアログメッセージ
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// メッセージボックスで表示するリンクメッセージ
        /// </summary>
        public string LinkMessage { get; private set; }

        /// <summary>
        /// リンクメッセージに紐づけるURl
        /// </summary>
        public System.Uri LinkUri { get; private set; }

        /// <summary>
        /// ハイパーリンク機能
        /// </summary>
        public LinkNavigateCommand LinkNavigate { get; private set; }

        /// <summary>
        /// クローズ処理用Command
        /// </summary>
        public DelegateCommand CloseCommand { get; private set; }

        /// <summary>
        /// 閉じた時に返すメッセージボックスの定義内容
        /// </summary>
        private System.Windows.MessageBoxImage messageBoxImage;

        /// <summary>
        /// メッセージボックスで表示するアイコン画像
        /// </summary>
        public ImageSource MessageBoxViewIconImage { get; private set; }

        /// <summary>
        /// ウィンドウがアクティブ表示かどうか
        /// </summary>
        public bool IsTopmost
        {
            get { return _isTopmost; }
            set
            {
                // Returning early on an unchanged value means setting true twice raises
                // PropertyChanged only once.
                if (_isTopmost == value)
                {
                    return;
                }
                _isTopmost = value;
                NotifyPropertyChanged("IsTopmost");
            }
        }

        /// <summary>
        /// プロパティ変更の通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed on another thread,
            // between the null check and the call, cannot make the invocation throw.
            PropertyChangedEventHandler copy = PropertyChanged;
            if (copy != null)
            {
                copy(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HyperLinkMessageBoxViewModel(string title, string message, string linkMessage, System.Uri linkUri, System.Windows.MessageBoxImage messageBoxImage, System.Action viewClose)
        {
            this.Message = message;
            this.Title = title;
            this.LinkMessage = linkMessage;
            this.LinkUri = linkUri;
            this.messageBoxImage = messageBoxImage;
            // Must run after messageBoxImage is assigned, since SetMessageIcon reads that field to
            // pick the icon.
            SetMessageIcon();

            //ハイパーリンク機能
            LinkNavigate = new LinkNavigateCommand();

            //クローズ処理(アクションの呼び出し)
            CloseCommand = new DelegateCommand((o) =>
            {
                // The action is invoked each time the command executes, and the command parameter
                // is ignored; closing is left entirely to the supplied action.
                viewClose();
            });

            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
        }

        /// <summary>
        /// アイコンセット
        /// </summary>
        private void SetMessageIcon()
        {
            System.Drawing.Icon icon = null;

            // Error, Stop and Hand share one enum value, as do Warning and Exclamation and as do
            // Information and Asterisk, so these cases cover every named member; None also gets
            // the error icon, and only a cast value outside the enum reaches default.
            switch (messageBoxImage)
            {
                case System.Windows.MessageBoxImage.None:
                case System.Windows.MessageBoxImage.Hand:
                    icon = System.Drawing.SystemIcons.Error;
                    break;
                case System.Windows.MessageBoxImage.Question:
                    icon = System.Drawing.SystemIcons.Question;
                    break;
                case System.Windows.MessageBoxImage.Exclamation:
                    icon = System.Drawing.SystemIcons.Exclamation;
                    break;
                case System.Windows.MessageBoxImage.Asterisk:
                    icon = System.Drawing.SystemIcons.Information;
                    break;
                default:
                    icon = null;
                    break;
            }
            // A null icon leaves the bound image empty instead of reading Handle from null.
            if (icon == null)
            {
                MessageBoxViewIconImage = null;
                return;
            }

            // Int32Rect.Empty takes the whole icon and FromEmptyOptions keeps its native size,
            // giving a WPF ImageSource built from the system icon's handle.
            MessageBoxViewIconImage = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(
                icon.Handle,
                System.Windows.Int32Rect.Empty,
                System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
        }

    }
}
