/*
 * Code-behind for a warning message window: on its first Loaded event it shows the system warning
 * icon and focuses the OK button, and hyperlinks in its content open through the shell. Errors in
 * either step are logged as fatal with one maintenance code and otherwise ignored, so the window
 * stays open.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Obtato.YmUtil;
using System.Diagnostics;
using System.Windows.Navigation;
using System.Windows;
using Obtato.IxroTo.Log;

namespace Obtato.YmUpdate
{
    /// <summary>
    /// SegmentMessage.xaml の相互作用ロジック
    /// </summary>
    public partial class SegmentMessageWindow
    {
        static readonly Logger log = new Logger();

        bool isLoaded = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SegmentMessageWindow()
            : base()
        {
            this.InitializeComponent();
         }

        /// <summary>
        /// ロード時のイベントの処理
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can be raised more than once, so the flag limits setup to the first time.
            if (!this.isLoaded)
            {
                this.Initialize();
                this.isLoaded = true;
            }
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        private void Initialize()
        {
            try
            {
                // Converts the Win32 warning icon handle into a WPF BitmapSource; an empty
                // rectangle takes the whole icon at its native size.
                var bitmap = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(
                System.Drawing.SystemIcons.Warning.Handle,
                System.Windows.Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions()
                );


                this.image.Source = bitmap;

                System.Windows.Input.Keyboard.Focus(this.okButton);

            }
            catch (Exception ex)
            {
                log.Fatal(new MaintenanceCode(30000), "システムエラーが発生しました。", ex);
            }
        }

        /// <summary>
        /// ハイパーリンクをクリック時、アドレスをブラウザを起動して表示する
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // Uses the shell's default handler for the URI, such as a web browser for an http
                // link.
                Process.Start(new ProcessStartInfo(e.Uri.ToString()));
            }
            catch (Exception ex)
            {
                log.Fatal(new MaintenanceCode(30000), "システムエラーが発生しました。", ex);
            }
        }
    }
}
