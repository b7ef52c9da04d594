using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.YmActivate.Wizard.Model;

namespace Obtato.YmActivate.Version
{
    /// <summary>
    /// 製品のバージョン情報の画面です。製品名、実行ファイルのバージョン、製品登録番号、お客様番号を表示します。
    /// 引数に /STARTUP (チェックコマンド) があれば、ライセンス認証の状態も表示します。
    /// </summary>
    public class VersionInfoUI : Window
    {
        /// <param name="args">チェックコマンド (/STARTUP)、ヘルプ (/HELP)</param>
        public VersionInfoUI(ProductInfo productInfo, string args)
        {
            this.Title = "バージョン情報 - " + productInfo.Caption;
            this.Width = 420;
            this.SizeToContent = SizeToContent.Height;
            this.ResizeMode = ResizeMode.NoResize;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            var regNo = productInfo.GetRegisteredObtatoRegNo();
            var account = productInfo.AccountInfo;
            var panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(new TextBlock { Text = productInfo.Caption, FontWeight = FontWeights.Bold });
            panel.Children.Add(new TextBlock { Text = "バージョン " + productInfo.GetProductFileVersion() });
            // 登録を省略した番号は表示しません。
            panel.Children.Add(new TextBlock { Text = "製品登録番号 " + (regNo == null || regNo.IsSkip ? "未登録" : regNo.ToString()) });
            panel.Children.Add(new TextBlock { Text = "お客様番号 " + (account != null && account.Number.HasValue && account.Number.Value != 0 ? account.Number.Value.ToString() : "未登録") });
            bool isStartupCheck = (args ?? string.Empty).Split(' ').Any(a => string.Equals(a.Trim(), "/STARTUP", StringComparison.OrdinalIgnoreCase));
            if (isStartupCheck)
            {
                panel.Children.Add(new TextBlock { Text = Obtato.IxroTo.Properties.Resources.ActivateCaption + " " + StatusText(productInfo.GetActivateStatus().ToProductStartupStatus()) });
            }
            var ok = new Button { Content = "OK", MinWidth = 80, Margin = new Thickness(0, 12, 0, 0), HorizontalAlignment = HorizontalAlignment.Right, IsDefault = true, IsCancel = true };
            ok.Click += (s, e) => this.Close();
            panel.Children.Add(ok);
            this.Content = panel;
        }

        private static string StatusText(ProductStartupStatus status)
        {
            switch (status)
            {
                case ProductStartupStatus.Activated:
                    return "認証済み";
                case ProductStartupStatus.Trial:
                    return "体験版";
                case ProductStartupStatus.Error:
                    return "状態を確認できません";
                default:
                    return "未認証";
            }
        }
    }
}
