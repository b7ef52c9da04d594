/*
 * Startup dialog window with a draggable header and no taskbar button. The smart button sets
 * DialogResult true, so ShowDialog reports true, while the cancel button closes it without setting
 * a result.
 */
using System;
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using System.Windows.Input;
using System.Reflection;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI
{
    /// <summary>
    /// StartupDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class StartupDialog : Window
    {
        public StartupDialog()
        {
            InitializeComponent();

            header.MouseLeftButtonDown += (sender, e) =>
            {
                DragMove();
            };

            this.Title = (StaticString.Startup_Caption);
            ShowInTaskbar = false;
        }

        /// <summary>
        /// Sets a non-public static KeyboardNavigation property by reflection, so the change
        /// applies to the whole process rather than only this window.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //フォーカスの外枠をデフォルトにする
            typeof(KeyboardNavigation).GetProperty("AlwaysShowFocusVisual", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true, null);

            BtnCancel.Focus();
            // The focus calls run in order, so the last visible button wins. With both optional
            // buttons shown, BtnMyportalWeb ends with focus; with neither shown, BtnCancel keeps
            // it.
            if( Btnsmart.Visibility == Visibility.Visible )
            {
                Btnsmart.Focus();
            }
            if (BtnMyportalWeb.Visibility == Visibility.Visible)
            {
                BtnMyportalWeb.Focus();
            }
        }


        private void BtnSmart_Click(object sender, RoutedEventArgs e)
        {
            ////呼び出し先に閉じましたイベントを通知します。
            DialogResult = true;
            Close();
        }

        //この画面を閉じる
        private void BtnCansel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_SourceInitialized(object sender, EventArgs e)
        {
        }
    }
}
