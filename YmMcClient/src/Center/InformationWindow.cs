using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Navigation;

namespace Obtato.MessageCenter.Client.Center
{
    /// <summary>
    /// マイポータルのメイン画面。ビューモデル (InformationWindowViewModel) の FramePage を枠 (InFrame) に表示します。
    /// </summary>
    internal class InformationWindow : Window
    {
        public InformationWindow()
        {
            this.Title = Properties.Resources.AppCaption;
            this.Width = 1024;
            this.Height = 720;
            this.InFrame = new Frame { NavigationUIVisibility = NavigationUIVisibility.Hidden };
            this.InFrame.SetBinding(Frame.SourceProperty, new Binding("FramePage"));
            this.Content = this.InFrame;
        }

        /// <summary>各ページを表示する枠</summary>
        public Frame InFrame { get; private set; }
    }
}
