using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Obtato.IxroTo.Def;
using Obtato.YmActivate.Wizard.Model;

namespace Obtato.YmActivate.Wizard
{
    /// <summary>
    /// ライセンス認証 (または解除) の画面です。製品登録番号が未登録なら番号を入力させてから認証します。
    /// 認証 (または解除) が終わったとき DialogResult が true になります。体験版を続けるときも true です。
    /// </summary>
    public class ActivationWizardWindow : Window
    {
        private readonly ActivationWizardModel model;
        private readonly TextBox regNoBox = new TextBox { Margin = new Thickness(0, 4, 0, 8), MaxLength = 40 };
        private readonly TextBlock messageText = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 8, 0, 8) };
        private readonly Button executeButton = new Button { MinWidth = 96, Margin = new Thickness(4), IsDefault = true };
        private readonly Button trialButton = new Button { Content = "体験版として使う", MinWidth = 96, Margin = new Thickness(4) };
        private readonly Button cancelButton = new Button { Content = "キャンセル", MinWidth = 96, Margin = new Thickness(4), IsCancel = true };

        public ActivationWizardWindow(ActivationWizardModel model)
        {
            this.model = model;
            bool deactivate = model.Mode == ActivationMode.Deactivate;
            this.Title = Obtato.IxroTo.Properties.Resources.ActivateCaption;
            this.Width = 480;
            this.SizeToContent = SizeToContent.Height;
            this.ResizeMode = ResizeMode.NoResize;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.executeButton.Content = deactivate ? "認証を解除する" : "ライセンス認証する";

            var panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(new TextBlock { Text = model.ProductInfo.Caption, FontWeight = FontWeights.Bold });
            panel.Children.Add(new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(0, 8, 0, 8),
                Text = deactivate
                    ? "この PC のライセンス認証を解除します。解除すると、認証し直すまで製品を使用できません。"
                    : "製品を使用するには、インターネットに接続してライセンス認証を行ってください。",
            });
            if (model.IsNeedObtatoRegNo)
            {
                panel.Children.Add(new TextBlock { Text = "製品登録番号" });
                panel.Children.Add(this.regNoBox);
            }
            panel.Children.Add(this.messageText);
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(this.executeButton);
            if (model.CanContinueTrial)
            {
                buttons.Children.Add(this.trialButton);
            }
            buttons.Children.Add(this.cancelButton);
            panel.Children.Add(buttons);
            this.Content = panel;

            this.executeButton.Click += this.OnExecute;
            this.trialButton.Click += (s, e) => this.DialogResult = true;
        }

        private async void OnExecute(object sender, RoutedEventArgs e)
        {
            bool needRegNo = this.model.IsNeedObtatoRegNo;
            string regNo = this.regNoBox.Text;
            this.executeButton.IsEnabled = this.trialButton.IsEnabled = this.cancelButton.IsEnabled = false;
            this.messageText.Text = "サーバーと通信しています。しばらくお待ちください。";

            bool succeeded = await Task.Run(() => (!needRegNo || this.model.RegistObtatoRegNo(regNo)) && this.model.Execute());

            if (succeeded)
            {
                this.DialogResult = true;
                return;
            }
            this.messageText.Text = this.model.ErrorMessage;
            this.executeButton.IsEnabled = this.trialButton.IsEnabled = this.cancelButton.IsEnabled = true;
        }
    }
}
