/*
 * Builds a Border holding a vertical StackPanel, with a toggle button on top and a content
 * StackPanel below whose visibility follows the button's IsChecked. The border and button styles
 * come from a resource dictionary loaded by pack URI and merged into the control's resources. XAML
 * content goes into the inner panel through Children, and IsContentsVisible reads or sets the
 * toggle state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// 右側の表示を左に隠すようなコントロール
    /// </summary>
    [ContentProperty("Children")]
    public class SideViewExpandControl : Border
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SideViewExpandControl()
        {
            // InitializeComponents must run first, because the binding needs both button and panel
            // to exist.
            InitializeComponents();
            InitializeBinds();
        }

        /// <summary>
        /// ボタンのキャプション
        /// </summary>
        public object Caption
        {
            get { return button.Content; }
            set { button.Content = value; }
        }

        /// <summary>
        /// こっちの表示子要素
        /// </summary>
        public UIElementCollection Children
        {
            get { return panel.Children; }
        }

        /// <summary>
        /// 開閉ステータス
        /// </summary>
        public bool IsContentsVisible
        {
            // An indeterminate (null) toggle state reads as closed.
            get { return button.IsChecked.HasValue ? button.IsChecked.Value : false; }
            set { button.IsChecked = value; }
        }

        #region InnerComponents
        private static BooleanToVisibilityConverter btvc = new BooleanToVisibilityConverter();

        void InitializeComponents()
        {
            //リソース初期化
            resource = new ResourceDictionary();
            Resources.MergedDictionaries.Add(resource);
            resource.Source = new Uri("pack://application:,,,/Obtato.Kaikei.Shotoku.Library.UI;component/Styles/SideViewStyle.xaml");
            //枠となるやつの構成
            Style = resource["expandBorderStyle"] as Style;
            var pp = new StackPanel() { };
            Child = pp;
            //ボタンを入れる
            button = new ToggleButton() { };
            // Styles are looked up by key with as, so a missing key leaves Style null instead of
            // throwing.
            button.Style = resource["expandButtonStyle"] as Style;
            pp.Children.Add(button);
            //こっちの部分。コンテナ
            panel = new StackPanel() { };
            pp.Children.Add(panel);
        }

        void InitializeBinds()
        {
            //ボタンのトグルを表示非表示に紐付け
            Binding vis = new Binding("IsChecked") { Source = button, Converter = btvc };
            // BooleanToVisibilityConverter maps true to Visible and false to Collapsed, so a
            // closed panel takes no space in the StackPanel.
            panel.SetBinding(VisibilityProperty, vis);
        }

        /// <summary>
        /// ボタン
        /// </summary>
        private ToggleButton button;
        /// <summary>
        /// おとなしく引っ込め
        /// </summary>
        private StackPanel panel;
        /// <summary>
        /// 着せ替え君
        /// </summary>
        private ResourceDictionary resource;

        #endregion
    }
}
