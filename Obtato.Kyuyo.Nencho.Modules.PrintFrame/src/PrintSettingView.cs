using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame
{
    /// <summary>
    /// 印刷設定ビュー: the print settings column of the print view. It stacks the setting
    /// controls of the current report in the order of its PrintSettingModel.
    /// </summary>
    public class PrintSettingView : UserControl
    {
        public PrintSettingView(PrintViewPresenter presenter)
        {
            var panel = new StackPanel { Margin = new Thickness(5) };
            foreach (FrameworkElement control in presenter.PrintSeetingControls)
            {
                panel.Children.Add(control);
            }
            this.Content = panel;
        }
    }
}
