using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using Microsoft.Practices.Unity;

using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizService;
using Obtato.Kyuyo.WPF.Controls.Models;
using Obtato.Kyuyo.WPF.Controls.Properties;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// OfficeStationランディングページのビュー。
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class OfficeStationLandingPageView : System.Windows.Controls.Page, System.Windows.Markup.IComponentConnector
    {
        internal System.Windows.Controls.Border OSLandingWindow;
        internal System.Windows.Controls.StackPanel TitleBar;
        internal System.Windows.Controls.Button CloseButton;
        internal System.Windows.Documents.Hyperlink AboutOnlineDeclarationLink;
        internal System.Windows.Controls.TextBlock AboutExportLink;
        internal System.Windows.Controls.Button ExecExporButton;
        internal System.Windows.Controls.Button ViewRegisterButton;
        internal System.Windows.Documents.Hyperlink AboutImportLink;
        internal System.Windows.Controls.Button ExecImportButton;
        private bool _contentLoaded;

        /// <summary>
        /// タイトルバーの領域。
        /// </summary>
        public System.Windows.Rect CaptionRect
        {
            get
            {
                return new Rect(0, 0, this.TitleBar.ActualWidth, this.TitleBar.ActualHeight);
            }
        }

        /// <summary>
        /// ランディングページ画面のコンストラクタ。
        /// </summary>
        /// <param name="parent">親ウィンドウのハンドル。</param>
        public OfficeStationLandingPageView(System.IntPtr parent) {
            InitializeComponent();
            this.DataContext = new OfficeStationLandingPageViewModel(parent);
        }

        /// <summary>
        /// ページがロードされたときのイベント。
        /// </summary>
        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            //先にフォーカスの設定を行います。
            this.AboutOnlineDeclarationLink.Focus();
        }

        /// <summary>
        /// サイズ変更処理。
        /// </summary>
		[EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		public void SizeChange()
        {
            //ビューのサイズ調整。
            Point p = new Point();
            p = Obtato.CommonApp.Navi.NaviAction.GetWindowSize((this.DataContext as OfficeStationLandingPageViewModel).Parent, this);           
            this.OSLandingWindow.Height = p.Y;
            this.OSLandingWindow.Width = p.X;
        }

        /// <summary>
        /// KeyDownイベント。
        /// </summary>
        private void OSLandingWindow_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // 閉じる
                (this.DataContext as OfficeStationLandingPageViewModel).CloseCommand.Execute(null);
            }
        }

        /// <summary>
        /// [MCB7931][3813]オンライン申告リンクでKeyDownイベント。
        /// </summary>
        private void AboutOnlineDeclarationLink_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // [MCB7931][3813]Tabキー時のオンライン申告リンクへの移動
            if ((Keyboard.Modifiers & ModifierKeys.Shift) != 0)
            {
                // SHIFTキー + TABキーの場合のみ

                if (e.Key == Key.Tab)
                {
                    ExecImportButton.Focus();
                }
            }
        }

        /// <summary>
        /// [MCB7931][3813]取り込みボタンでKeyDownイベント。
        /// </summary>
        private void ExecImportButton_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // [MCB7931][3813]Tabキー時のオンライン申告リンクへの移動

            if (e.Key == Key.Tab)
            {
                AboutOnlineDeclarationLink.Focus();
            }
        }
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Obtato.Kyuyo.WPF.Controls;component/officestationlandingpageview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\OfficeStationLandingPageView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.Loaded += new System.Windows.RoutedEventHandler(this.Page_Loaded);
            return;
            case 2:
            this.OSLandingWindow = ((System.Windows.Controls.Border)(target));
            this.OSLandingWindow.KeyDown += new System.Windows.Input.KeyEventHandler(this.OSLandingWindow_KeyDown);
            return;
            case 3:
            this.TitleBar = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 4:
            this.CloseButton = ((System.Windows.Controls.Button)(target));
            return;
            case 5:
            this.AboutOnlineDeclarationLink = ((System.Windows.Documents.Hyperlink)(target));
            this.AboutOnlineDeclarationLink.KeyDown += new System.Windows.Input.KeyEventHandler(this.AboutOnlineDeclarationLink_KeyDown);
            return;
            case 6:
            this.AboutExportLink = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 7:
            this.ExecExporButton = ((System.Windows.Controls.Button)(target));
            return;
            case 8:
            this.ViewRegisterButton = ((System.Windows.Controls.Button)(target));
            return;
            case 9:
            this.AboutImportLink = ((System.Windows.Documents.Hyperlink)(target));
            return;
            case 10:
            this.ExecImportButton = ((System.Windows.Controls.Button)(target));
            
            #line 90 "..\..\OfficeStationLandingPageView.xaml"
            this.ExecImportButton.KeyDown += new System.Windows.Input.KeyEventHandler(this.ExecImportButton_KeyDown);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}
