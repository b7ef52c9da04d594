/*
 * Code-behind for a user control whose only state is a bool dependency property,
 * IsShowContextMenu, kept in the WPF property system so XAML and bindings can set it.
 */
namespace Obtato.Drive.Client.Presentation.View
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// TreeView.xaml の相互作用ロジック
    /// </summary>
    public partial class TreeView : UserControl
    {
        #region プロパティ

        /// <summary>
        /// 機能ギャラリー画面側からコンテキストメニュー表示
        /// </summary>
        public static readonly DependencyProperty IsShowContextMenuProperty =
            DependencyProperty.Register("IsShowContextMenu", typeof(bool), typeof(TreeView));

        /// <summary>
        /// ツリー側からコンテキストメニュー表示
        /// </summary>
        public bool IsShowContextMenu
        {
            get
            {
                // No default metadata is registered, so an unset value reads false.
                return (bool)this.GetValue(IsShowContextMenuProperty);
            }

            set
            {
                // SetValue, not a field, lets bindings and styles see the change.
                this.SetValue(IsShowContextMenuProperty, value);
            }
        }

        #endregion プロパティ

        /// <summary>
        /// 初期化
        /// </summary>
        public TreeView()
        {
            // Loads the XAML markup.
            InitializeComponent();
        }
    }
}
