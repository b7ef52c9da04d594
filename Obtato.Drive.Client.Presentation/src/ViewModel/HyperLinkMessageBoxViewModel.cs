/*
 * View model for a message dialog. It shows a message followed by hyperlinks, an icon matched to a
 * MessageBoxImage, and either a single close button or a Yes/No pair with configurable captions
 * and default button. The constructor fixes all state. Each of the three commands only records
 * Result and then calls the close delegate supplied by the view. Result therefore holds the last
 * button pressed, or a default that depends on the button mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Obtato.Drive.Client.Presentation.Command;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary>
    /// エラーメッセージ表示用ViewModel.
    /// </summary>
    public class HyperLinkMessageBoxViewModel : ViewModelBase
    {
        #region 定数

        /// <summary>
        /// デフォルトページタイトル.
        /// </summary>
        private static readonly string DEFAULT_TITLE = "弥生ドライブ";

        #endregion

        #region フィールド

        /// <summary>
        /// メッセージ画像.
        /// </summary>
        private MessageBoxImage messageBoxImage;

        #endregion

        #region プロパティ
        /// <summary>
        /// ページタイトル.
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// メッセージ.
        /// </summary>
        public string Message { get; private set; }

        public string LinkMessage { get; private set; }

        public Uri LinkUri { get; private set; }
        /// <summary>
        /// The constructor creates one LinkNavigate instance per dialog.
        /// </summary>
        public LinkNavigate LinkNavigate { get; private set; }

        /// <summary>
        /// 終了ボタンコマンド.
        /// </summary>
        public DelegateCommand CloseCommand { get; private set; }

        /// <summary>
        /// YesNoボタン表示フィールド.
        /// </summary>
        public bool IsYesNo { get; private set; }

        /// <summary>
        /// OK,Cancelボタン表示フィールド.
        /// </summary>
        public bool IsOk
        {
            get
            {
                // IsOk is the inverse of IsYesNo, so the view can bind one button set to each
                // flag.
                return !this.IsYesNo;
            }
        }

        /// <summary>
        /// Yesボタンに表示する文字列のフィールド.
        /// </summary>
        public string YesButtonText { get; private set; }

        /// <summary>
        /// Noボタンに表示する文字列のフィールド.
        /// </summary>
        public string NoButtonText { get; private set; }

        /// <summary>
        /// YesをデフォルトボタンにするかのフィールドYesNoボタン使用時に使用する.
        /// </summary>
        public bool IsYesDefault { get; private set; }

        /// <summary>
        /// NoをデフォルトボタンにするかのフィールドYesNoボタン使用時に使用する.
        /// </summary>
        public bool IsNoDefault
        {
            get
            {
                // No becomes the default for any defaultButton other than Yes, including OK and
                // Cancel.
                return !this.IsYesDefault;
            }
        }

        /// <summary> 結果. </summary>
        public MessageBoxResult Result { get; private set; }

        /// <summary> Yesコマンド. </summary>
        public DelegateCommand YesCommand { get; private set; }

        /// <summary> Noコマンド. </summary>
        public DelegateCommand NoCommand { get; private set; }

        /// <summary>
        /// メッセージのアイコン画像.
        /// </summary>
        public ImageSource MessageBoxViewIconImage { get; private set; }

        /// <summary>
        /// Never null, because the constructor substitutes an empty list when no links are given.
        /// </summary>
        public IReadOnlyList<HyperLinkMessageItem> LinkItems { get; private set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="message">メッセージ.</param>
        /// <param name="linkItems">メッセージの後に追加されるリンク情報</param>
        /// <param name="messageBoxImage">メッセージの画像.</param>
        /// <param name="viewClose">画面を閉じるデリゲード.</param>
        /// <param name="isSpace">メッセージの最後にスペースを入れるかどうか.</param>
        /// <param name="isYesNo">YesNoボタンを表示するかどうか.</param>
        /// <param name="yesButtonText">Yesに表示する文字列.</param>
        /// <param name="noButtonText">Noに表示する文字列.</param>
        /// <param name="defaultButton">デフォルトのボタン.</param>
        public HyperLinkMessageBoxViewModel(string message, IEnumerable<HyperLinkMessageItem> linkItems, MessageBoxImage messageBoxImage, Action viewClose, bool isSpace, bool isYesNo = false, string yesButtonText = "はい", string noButtonText = "いいえ", MessageBoxResult defaultButton = MessageBoxResult.No)
        {
            // With isSpace, the text gains a trailing newline; on Windows, "Done" becomes
            // "Done\r\n".
            this.Message = message + (isSpace ? Environment.NewLine : string.Empty);
            this.Title = HyperLinkMessageBoxViewModel.DEFAULT_TITLE;
            // ToList copies the sequence, so later changes to the caller's collection do not reach
            // the dialog.
            this.LinkItems = linkItems != null ? linkItems.ToList().AsReadOnly() : new List<HyperLinkMessageItem>().AsReadOnly();
            this.messageBoxImage = messageBoxImage;
            this.IsYesNo = isYesNo;
            this.YesButtonText = yesButtonText;
            this.NoButtonText = noButtonText;
            // Only MessageBoxResult.Yes makes Yes the default button.
            this.IsYesDefault = defaultButton == MessageBoxResult.Yes;
            // This is the result if the dialog closes without a button press: No for Yes/No
            // dialogs, OK otherwise.
            this.Result = isYesNo ? MessageBoxResult.No : MessageBoxResult.OK;
            // This call must follow the messageBoxImage assignment, because SetMessageIcon reads
            // that field.
            this.SetMessageIcon();
            this.LinkNavigate = new LinkNavigate();
            // viewClose is called without a null check, so callers must supply it. Each command
            // stores Result before closing, so Result is final by the time the view closes.
            this.CloseCommand = new DelegateCommand(() =>
                {
                    this.Result = MessageBoxResult.OK;
                    viewClose.Invoke();
                });
            this.YesCommand = new DelegateCommand(() =>
            {
                this.Result = MessageBoxResult.Yes;
                viewClose.Invoke();
            });
            this.NoCommand = new DelegateCommand(() =>
            {
                this.Result = MessageBoxResult.No;
                viewClose.Invoke();
            });
            this.Initialize();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 初期化処理.
        /// </summary>
        protected override void Initialize()
        {
        }

        /// <summary>
        /// メッセージ種類毎のアイコン表示設定.
        /// </summary>
        private void SetMessageIcon()
        {
            Icon icon = null;
            // MessageBoxImage aliases share values: Stop and Hand equal Error, Exclamation equals
            // Warning, and Asterisk equals Information. Every named value therefore gets an icon,
            // with None shown as Error. Only an undefined value reaches the null branch.
            switch (this.messageBoxImage)
            {
                case MessageBoxImage.None:
                case MessageBoxImage.Error:
                    icon = SystemIcons.Error;
                    break;
                case MessageBoxImage.Question:
                    icon = SystemIcons.Question;
                    break;
                case MessageBoxImage.Warning:
                    icon = SystemIcons.Exclamation;
                    break;
                case MessageBoxImage.Information:
                    icon = SystemIcons.Information;
                    break;
            }

            if (icon == null)
            {
                this.MessageBoxViewIconImage = null;
                return;
            }

            // Converts the GDI icon handle into a WPF BitmapSource at the icon's own size, so it
            // can be bound to an image.
            this.MessageBoxViewIconImage = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }
        #endregion
    }
}
