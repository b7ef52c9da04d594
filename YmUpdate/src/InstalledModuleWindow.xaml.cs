/*
 * Code-behind for a window whose header acts as a drag handle for moving the whole window.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.YmUpdate
{
    /// <summary>
    /// InstalledModuleWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class InstalledModuleWindow : Window
    {
        public InstalledModuleWindow()
        {
            // Must run before Initialize, which subscribes to the header element that
            // InitializeComponent creates.
            this.InitializeComponent();

            //ドラッグまわりの初期化
            this.Initialize();
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        private void Initialize()
        {
            //ヘッダをドラッグしたらウィンドウ全体がドラッグするようにマウスイベントを登録する
            this.header.PreviewMouseLeftButtonDown += (_, e) => this.DragMove();
        }
    }
}
