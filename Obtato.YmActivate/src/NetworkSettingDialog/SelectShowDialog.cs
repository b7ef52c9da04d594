using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Obtato.IxroTo.BizLogic.NetworkSettingDialog;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.YmActivate.NetworkSettingDialog.Model;

namespace Obtato.YmActivate.NetworkSettingDialog
{
    /// <summary>
    /// 製品のネットワーク設定の画面です。[OK] で製品ごとの設定 (<see cref="NetworkSettingRegistry"/>) に保存します。
    /// </summary>
    public class SelectShowDialog : Window
    {
        private readonly ProductInfo productInfo;
        private readonly HelpParameter help;
        private readonly NetworkSettingRegistry settings = new NetworkSettingRegistry();
        private readonly TextBox timeoutBox = new TextBox { Width = 64, Margin = new Thickness(8, 0, 0, 0) };

        /// <param name="ownerHandle">親にする製品のウィンドウ</param>
        public SelectShowDialog(IntPtr ownerHandle, HelpParameter help, ProductInfo productInfo)
        {
            this.productInfo = productInfo;
            this.help = help;
            this.settings.Load(productInfo.ModuleDefInfo.ID);
            new WindowInteropHelper(this).Owner = ownerHandle;

            this.Title = "ネットワーク設定 - " + Obtato.IxroTo.Properties.Resources.ActivateCaption;
            this.Width = 440;
            this.SizeToContent = SizeToContent.Height;
            this.ResizeMode = ResizeMode.NoResize;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            var panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(Check("製品の起動時にセンターから最新情報を取得する", this.settings.IsCenterAutoReload, v => this.settings.IsCenterAutoReload = v));
            panel.Children.Add(Check("アップデートを自動で確認する", this.settings.IsUpdateAutoMode, v => this.settings.IsUpdateAutoMode = v));
            panel.Children.Add(Check("オンラインモジュールを実行する", this.settings.IsOnlineModuleExec, v => this.settings.IsOnlineModuleExec = v));
            panel.Children.Add(Check("仕訳アドバイザーを使う", this.settings.IsShiwakeAdvisorMode, v => this.settings.IsShiwakeAdvisorMode = v));
            panel.Children.Add(Check("お知らせを表示する", this.settings.IsShowObtatoInfo, v => this.settings.IsShowObtatoInfo = v));
            panel.Children.Add(Check("全般情報を表示する", this.settings.IsShowAllInfo, v => this.settings.IsShowAllInfo = v));
            panel.Children.Add(Check("FAQ を表示する", this.settings.IsShowFAQ, v => this.settings.IsShowFAQ = v));
            panel.Children.Add(Check("クイックナビゲータを従来の表示にする", this.settings.IsQuickNavigatorClassicalMode, v => this.settings.IsQuickNavigatorClassicalMode = v));

            var timeout = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 8, 0, 8) };
            timeout.Children.Add(new TextBlock { Text = "通信のタイムアウト (秒)", VerticalAlignment = VerticalAlignment.Center });
            this.timeoutBox.Text = this.settings.TimeOutSec.ToString(CultureInfo.InvariantCulture);
            timeout.Children.Add(this.timeoutBox);
            panel.Children.Add(timeout);

            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            var ok = new Button { Content = "OK", MinWidth = 80, Margin = new Thickness(4), IsDefault = true };
            ok.Click += this.OnOk;
            buttons.Children.Add(ok);
            buttons.Children.Add(new Button { Content = "キャンセル", MinWidth = 80, Margin = new Thickness(4), IsCancel = true });
            if (!string.IsNullOrEmpty(help.HelpPath))
            {
                var helpButton = new Button { Content = "ヘルプ", MinWidth = 80, Margin = new Thickness(4) };
                helpButton.Click += this.OnHelp;
                buttons.Children.Add(helpButton);
            }
            panel.Children.Add(buttons);
            this.Content = panel;
        }

        private static CheckBox Check(string text, bool value, Action<bool> set)
        {
            var box = new CheckBox { Content = text, IsChecked = value, Margin = new Thickness(0, 2, 0, 2) };
            box.Click += (s, e) => set(box.IsChecked == true);
            return box;
        }

        private void OnOk(object sender, RoutedEventArgs e)
        {
            int timeout;
            if (!int.TryParse(this.timeoutBox.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out timeout) || timeout <= 0)
            {
                MessageBox.Show(this, "タイムアウトには 1 以上の秒数を入力してください。", this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            this.settings.TimeOutSec = timeout;
            this.settings.Save(this.productInfo.ModuleDefInfo.ID);
            this.DialogResult = true;
        }

        /// <summary>ヘルプファイルをコンテキスト ID の位置で開きます。</summary>
        private void OnHelp(object sender, RoutedEventArgs e)
        {
            string args = string.Format(CultureInfo.InvariantCulture, "-mapid {0} \"{1}\"", this.help.ContextId, this.help.HelpPath);
            using (Process.Start(new ProcessStartInfo("hh.exe", args) { UseShellExecute = true }))
            {
            }
        }
    }
}
