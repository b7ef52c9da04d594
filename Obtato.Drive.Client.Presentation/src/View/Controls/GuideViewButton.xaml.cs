/*
 * Turns one configured Button entry into a clickable image for the guide view. The size comes from
 * the entry or, when it is zero, from the bitmap, and the Left/Top values become a margin offset.
 * The image swaps between the normal, hover and pressed bitmaps as the mouse moves. A left-button
 * release after a press on the control, or the Return key, dispatches on the entry's Type string.
 * "Next" and "Previous" raise events that the containing area subscribes to. "Link" and "LinkHelp"
 * open NavigateUri, and "Close" ends the hosting GuideView with a true DialogResult.
 */
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Presentation.Entity.Configuration;
using static Obtato.Drive.Client.Presentation.Observer.ExternalProcessObserver;
using Obtato.Drive.Client.Presentation.Properties;
using Obtato.CommonApp.CCProxy;
using System.Diagnostics;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MediaImage = System.Windows.Controls.Image;
using Button = Obtato.Drive.Client.Presentation.Entity.Configuration.Button;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>
    /// ガイドビュー専用ボタンクラス
    /// </summary>
    public class GuideViewButton: MediaImage
    {
        #region デリゲート
        /// <summary>
        /// ガイドビュー専用ボタンクリックイベントのデリゲート
        /// </summary>
        /// <param name="sender">指定イベント送信元のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        public delegate void GuideViewButtonClickEventHandler(object sender, System.EventArgs e);

        #endregion デリゲート

        #region イベント
        /// <summary>
        /// 次画面ボタンクリックイベント
        /// </summary>
        public event GuideViewButtonClickEventHandler NextButtonClickEvent = (a, b) => { };

        /// <summary>
        /// 前画面ボタンクリックイベント
        /// </summary>
        public event GuideViewButtonClickEventHandler PreviousButtonClickEvent = (a, b) => { };

        #endregion イベント

        #region プロパティ
        /// <summary>
        ///  単一のスライドの処理を管理するメンバ変数
        /// </summary>
        private Button Button
        {
            get;
            set;
        }

        /// <summary>
        ///  マウスイベント発生の時の状態を管理するメンバ変数
        /// </summary>
        private bool IsButtonClick
        {
            get;
            set;
        }

        #endregion プロパティ

        #region コンストラクタ
        /// <summary>
        /// ガイドビューの専用ボタンを生成するコンストラクタ
        /// </summary>
        /// <param name="button">ビューで使用するボタン情報</param>
        public GuideViewButton(Button button)
        {   
            var buttonBitmap = this.GetButtonBitmapFromResourceName(button.Image);
            // Button must be assigned before SetGuideViewButton, which reads its size, position
            // and image names.
            this.Button = button;
            this.IsButtonClick = false;
            this.SetGuideViewButton(buttonBitmap);
        }
        #endregion コンストラクタ

        #region メソッド
        /// <summary>
        /// ガイドビュー用のボタンをセットする
        /// </summary>
        /// <param name="buttonBitmap">ボタン情報のBitmap</param>
        private void SetGuideViewButton(Bitmap buttonBitmap)
        {
            this.SetGuidViewButtonSize(buttonBitmap);
            this.Source = GuideViewContentArea.GetBitmapSource(buttonBitmap);            
            this.SetGuidViewButtonEvent();
        }

        /// <summary>
        /// ガイドビュー用ボタンの大きさをセットする
        /// </summary>
        /// <param name="buttonBitmap">ボタン情報のBitmap</param>
        private void SetGuidViewButtonSize(Bitmap buttonBitmap)
        {
            // Zero means "use the bitmap's own size". Example: a configured Width of 0 with a
            // bitmap 120 pixels wide gives a Width of 120.
            if (this.Button.Height == 0)
            {
                this.Height = buttonBitmap.Height;
            }
            else
            {
                this.Height = this.Button.Height;
            }
            if (this.Button.Width == 0)
            {
                this.Width = buttonBitmap.Width;
            }
            else
            {
                this.Width = this.Button.Width;
            }
            // Positions the button by offsetting it Left/Top from its container's origin.
            this.Margin = new Thickness(this.Button.Left, this.Button.Top, 0, 0);
            // Must be focusable to receive the Return key in KeyDown and to take the tab index
            // that the containing areas assign.
            this.Focusable = true;
        }

        /// <summary>
        ///  ガイドビュー用ボタンのイベント登録
        /// </summary>
        private void SetGuidViewButtonEvent()
        {
            // マウスが乗った場合のイベント
            this.MouseEnter += (sender, e) =>
                                 {
                                    // Each hover reloads the bitmap from the resources and
                                    // converts it again.
                                    this.Source = GuideViewContentArea.GetBitmapSource(this.GetButtonBitmapFromResourceName(this.Button.MouseOverImage));
                                    this.Cursor = Cursors.Hand;
                                 };

            // マウスが離れた場合のイベント
            this.MouseLeave += (sender, e) =>
                                 {
                                    this.IsButtonClick = false;
                                    this.Source = GuideViewContentArea.GetBitmapSource(this.GetButtonBitmapFromResourceName(this.Button.Image));
                                 };

            // マウスのクリック長押しの場合のイベント
            this.MouseDown += (sender, e) =>
                                 {
                                    this.Source = GuideViewContentArea.GetBitmapSource(this.GetButtonBitmapFromResourceName(this.Button.ClickImage));
                                    this.IsButtonClick = true;
                                 };

            // マウスのクリック終了後に指を離れた場合のイベント
            this.MouseLeftButtonUp += (sender, e) =>
                                 {
                                    if (this.IsButtonClick == true)
                                    {
                                        this.Source = GuideViewContentArea.GetBitmapSource(this.GetButtonBitmapFromResourceName(this.Button.MouseOverImage));
                                        this.ExecuteButton(e);
                                    }
                                    this.IsButtonClick = false;
                                 };

            // キーを押した場合のイベント
            this.KeyDown += (sender, e) =>
                                {
                                    // Return executes the action directly, with no press-state
                                    // check and no image change.
                                    if (e.Key == Key.Return)
                                    {
                                        this.ExecuteButton(e);
                                    }
                                };
        }

        /// <summary>
        ///  データで取得して、ボタンイベントの処理
        /// </summary>
        /// <param name="e">イベント項目</param>
        private void ExecuteButton(System.EventArgs e)
        {
            // Types are matched as exact, case-sensitive strings, and an unknown Type does
            // nothing.
            switch (this.Button.Type)
            {
                case "Link":
                    this.LinkButtonClick();
                    break;
                case "Close":
                    this.CloseButtonClick();
                    break;
                case "Next":
                    this.NextButtonClickEvent(this, e);
                    break;
                case "Previous":
                    this.PreviousButtonClickEvent(this, e);
                    break;
                case "LinkHelp":
                    this.LinkHelpButtonClick();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        ///  リンクボタンを押した場合のイベント
        /// </summary>
        private void LinkButtonClick()
        {
            // NavigateUri becomes the process start target. A failure to start is logged with that
            // URI and is not rethrown.
            ProcessStartInfo psi = new ProcessStartInfo(this.Button.NavigateUri);
            try
            { 
                Process.Start(psi);
            }
            catch (System.Exception ex)
            {
                var logger = new Logger();
                logger.Error(MaintenanceCode.Empty, $"Webブラウザ起動失敗：{this.Button.NavigateUri}", ex);
            }
        }

        private void LinkHelpButtonClick()
        {
            try
            {
                // The wrapper is disposed as soon as the help request has been made. The request
                // passes the current process's main window handle together with NavigateUri.
                using (var ccproxyWrapper = new CCProxyWrapper())
                {
                    var showWebHelpByUrl = new ShowWebHelpByUrl();
                    System.IntPtr hWnd = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
                    showWebHelpByUrl.Execute(hWnd, this.Button.NavigateUri);
                }
            }
            catch (System.Exception ex)
            {
                var logger = new Logger();
                logger.Error(MaintenanceCode.Empty, $"Webブラウザ起動失敗：{this.Button.NavigateUri}", ex);
            }
        }

        /// <summary>
        ///  閉じるボタンを押した場合のイベント
        ///  閉じるボタンを押した時、ガイドビューコントロールを閉じる
        /// </summary>
        private void CloseButtonClick()
        {
            // The hosting window must be a GuideView. The dialog ends with a true result.
            GuideView guideView = (GuideView)Window.GetWindow(this);
            guideView.DialogResult = true;

            guideView.Close();
        }

        /// <summary>
        /// ボタンイベントのビットマップに該当するリソースの名称から獲得する
        /// </summary>
        /// <param name="resourceName">ボタンのビットマップに該当するリソースの名称</param>
        /// <returns>ボタンイベントのビットマップ</returns>
        private Bitmap GetButtonBitmapFromResourceName(string resourceName)
        {
            // Null or empty names fall back to the normal Image, so entries without a
            // MouseOverImage or ClickImage keep showing the normal bitmap.
            if (string.IsNullOrEmpty(resourceName))
            {
                return (Bitmap)Resource.ResourceManager.GetObject(this.Button.Image);
            }
            return (Bitmap)Resource.ResourceManager.GetObject(resourceName);
        }
        #endregion メソッド
    }
}
