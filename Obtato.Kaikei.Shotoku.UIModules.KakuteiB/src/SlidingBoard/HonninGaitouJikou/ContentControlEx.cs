/*
 * ContentControl that, when its ContentPresenter has no visual children, takes a mouse press for
 * itself. It marks the press handled and moves focus onto the control. It also adds an IsReadOnly
 * dependency property.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonninGaitouJikou
{
    public class ContentControlEx : ContentControl
    {
        #region 依存プロパティ

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// Registered without metadata, so the default is false.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(ContentControlEx));

        #endregion

        /// <summary>
        /// マウスダウンイベントをオーバーライド
        /// コンテンツが表示されていない場合はイベントを処理済みとし、
        /// 自身にフォーカスを移す。
        ///</summary>
        /// <param name="e"></param>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDown(e);

            // Setting Handled on the tunnelling preview event stops the regular MouseDown handlers
            // from seeing the press. Content that is rendered lets the press through unchanged.
            if (VisualTreeHelper.GetChildrenCount(this.FindVisualChild<ContentPresenter>()) == 0)
            {
                e.Handled = true;
                this.Focus();
            }
        }
    }
}
