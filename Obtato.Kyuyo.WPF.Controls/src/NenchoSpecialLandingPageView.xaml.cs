using System;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.CommonApp.Navi;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// 年調特設ページのお知らせ画面: shown in a child window of the payroll program by
    /// NenchoSpecialPageControl; it is moved by its title bar and closed through the host.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class NenchoSpecialLandingPageView : Page
    {
        private readonly IntPtr parent;

        public NenchoSpecialLandingPageView(IntPtr parent)
        {
            this.parent = parent;
            InitializeComponent();
        }

        /// <summary>
        /// タイトルバーの領域。
        /// </summary>
        public Rect CaptionRect
        {
            get { return new Rect(0, 0, this.TitleBar.ActualWidth, this.TitleBar.ActualHeight); }
        }

        /// <summary>
        /// サイズ変更処理: the page takes the size of the host window.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void SizeChange()
        {
            Point p = NaviAction.GetWindowSize(this.parent, this);
            this.LandingWindow.Height = p.Y;
            this.LandingWindow.Width = p.X;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // The host closes a landing page on the same action string as the OfficeStation page.
            NaviAction.SendToParent(this.parent, OfficeStationLandingPageActionString.Close);
        }

        private void LandingWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                NaviAction.SendToParent(this.parent, OfficeStationLandingPageActionString.Close);
            }
        }
    }
}
