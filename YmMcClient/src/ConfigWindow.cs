using System.Windows;
using System.Windows.Controls;
using Obtato.MessageCenter.Client.Files;

namespace Obtato.MessageCenter.Client
{
    /// <summary>
    /// 設定画面: 起動時にメイン画面を表示するか (サービス・ログオンからの起動、製品からの起動)。
    /// OK で ConfigFile.Instance に反映します (保存は呼び出し元)。
    /// </summary>
    internal class ConfigWindow : Window
    {
        private readonly CheckBox serviceShowWindow;
        private readonly CheckBox productStartShowWindow;

        public ConfigWindow()
        {
            this.Title = Properties.Resources.AppCaption;
            this.SizeToContent = SizeToContent.WidthAndHeight;
            this.ResizeMode = ResizeMode.NoResize;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            var config = ConfigFile.Instance;
            this.serviceShowWindow = new CheckBox { Content = Properties.Resources.C_ServiceShowWindow, IsChecked = config.Service.ShowWindow, Margin = new Thickness(8) };
            this.productStartShowWindow = new CheckBox { Content = Properties.Resources.C_ProductStartShowWindow, IsChecked = config.ProductStart.ShowWindow, Margin = new Thickness(8) };

            var ok = new Button { Content = "OK", IsDefault = true, Width = 80, Margin = new Thickness(4) };
            ok.Click += (s, e) =>
            {
                config.Service.ShowWindow = this.serviceShowWindow.IsChecked == true;
                config.ProductStart.ShowWindow = this.productStartShowWindow.IsChecked == true;
                this.DialogResult = true;
            };
            var cancel = new Button { Content = Properties.Resources.C_Cancel, IsCancel = true, Width = 80, Margin = new Thickness(4) };

            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);
            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(this.serviceShowWindow);
            panel.Children.Add(this.productStartShowWindow);
            panel.Children.Add(buttons);
            this.Content = panel;
        }
    }

    /// <summary>
    /// ログアウトの確認。「ログアウト」で DialogResult が true になります。
    /// </summary>
    internal class LogoutCheckDialog : Window
    {
        public LogoutCheckDialog()
        {
            this.Title = Properties.Resources.AppCaption;
            this.SizeToContent = SizeToContent.WidthAndHeight;
            this.ResizeMode = ResizeMode.NoResize;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            var logout = new Button { Content = Properties.Resources.C_Logout, IsDefault = true, Width = 100, Margin = new Thickness(4) };
            logout.Click += (s, e) => this.DialogResult = true;
            var cancel = new Button { Content = Properties.Resources.C_Cancel, IsCancel = true, Width = 100, Margin = new Thickness(4) };

            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(logout);
            buttons.Children.Add(cancel);
            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(new TextBlock { Text = Properties.Resources.M_LogoutCheck, Margin = new Thickness(8) });
            panel.Children.Add(buttons);
            this.Content = panel;
        }
    }
}
