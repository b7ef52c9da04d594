/*
 * Wraps a single FrameworkElement in a DockPanel next to a gray strip docked on the right that
 * holds an edit check box, and shows that strip only while focus is inside the control. GotFocus
 * calls Show, which widens the panel and makes the strip visible. LostFocus calls Hide, which
 * restores the saved width, and then copies the check box state into IsChecked. IsEditable is
 * bound two-way to the check box and IsReadOnly to its inverse. IsChecked is synchronized only on
 * Load, on LostFocus and on each check or uncheck.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Obtato.Kaikei.Shotoku.Library.Converters;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// FrameworkElementの水増し版
    /// </summary>
    [ContentProperty("Content")]
    public class OverwriteControl : DockPanel
    {
        /// <summary>
        /// Content reaches the panel only through the change callback, which adds it to Children
        /// after the check box strip, so it is the DockPanel's last child.
        /// </summary>
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content",typeof(FrameworkElement),typeof(OverwriteControl),
            new UIPropertyMetadata(ContentPropertyChanged));
        public static readonly DependencyProperty IsEditableProperty =
            DependencyProperty.Register("IsEditable",typeof(Boolean),typeof(OverwriteControl),
             new UIPropertyMetadata(true));
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly",typeof(Boolean),typeof(OverwriteControl),
            new UIPropertyMetadata(false));
        public static readonly DependencyProperty IsOutsideProperty =
            DependencyProperty.Register("IsOutside", typeof(Boolean), typeof(OverwriteControl),
             new UIPropertyMetadata(true));
        public static readonly DependencyProperty IsCheckedProperty =
                DependencyProperty.Register("IsChecked",typeof(Boolean),typeof(OverwriteControl),
                new UIPropertyMetadata(true));
        private ContentControl contentControl;
        private CheckBox checkBox;
        /// <summary>
        /// Set by Show and cleared by Hide; a non-null value means the strip is currently shown, so
        /// repeated GotFocus events do not widen the control twice.
        /// </summary>
        private double? tempWidth;
        public OverwriteControl()
        {
            InitializeComponent();
        }

        public FrameworkElement Content
        {
            get { return (FrameworkElement)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        /// <summary>
        /// The old element is removed before the new one is added, so replacing Content leaves one
        /// element in the panel; a null on either side just skips that step.
        /// </summary>
        private static void ContentPropertyChanged(DependencyObject d,DependencyPropertyChangedEventArgs e)
        {
            var oc = d as OverwriteControl;
            if (oc != null)
            {
                var oldValue = e.OldValue as FrameworkElement;
                if (oldValue != null)
                {
                    oc.Children.Remove(oldValue);
                }
                var newValue = e.NewValue as FrameworkElement;
                if (newValue != null)
                {
                    oc.Children.Add(newValue);
                }
            }
        }

        public Boolean IsEditable
        {
            get { return (Boolean)GetValue(IsEditableProperty); }
            set { SetValue(IsEditableProperty, value);  }
        }
        public Boolean IsReadOnly
        {
            get { return (Boolean)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value);  }
        }
        public Boolean IsOutside
        {
            get { return (Boolean)GetValue(IsOutsideProperty); }
            set { SetValue(IsOutsideProperty, value); }
        }
        public Boolean IsChecked
        {
            get { return (Boolean)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty,value); }
        }
        public event EventHandler IsCheckedChanged;

        protected void OnIsCheckedChanged()
        {
            if (IsCheckedChanged != null)
            {
                IsCheckedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Pushes the IsChecked value set before loading into the check box; from then on the check
        /// box writes its state back into IsChecked.
        /// </summary>
        private void OverwirteControl_Loaded(object sender, EventArgs e)
        {
            checkBox.IsChecked = IsChecked;
        }

        /// <summary>
        /// GotFocus and LostFocus are routed events, so they also fire when focus enters or leaves
        /// an element inside Content.
        /// </summary>
        private void OverwriteControl_GotFocus(object sender, RoutedEventArgs e)
        {
            Show();
        }

        private void OverwriteControl_LostFocus(object sender, RoutedEventArgs e)
        {
            Hide();
            // IsChecked is copied again here without raising IsCheckedChanged.
            IsChecked = checkBox.IsChecked.Value;
        }
        #region Private Method

        private void Show()
        {
            if (!tempWidth.HasValue)
            {
                checkBox.Visibility = Visibility.Visible;
                // Forcing layout makes ActualWidth account for the now visible check box before it
                // is read.
                this.UpdateLayout();
                // 元の横幅を退避させる
                tempWidth = this.Width;
                //外付けだとwidthは 元の横幅 + チェックボックスの横幅
                if (IsOutside)
                {
                    //外出し
                    double increment = this.ActualWidth - Content.ActualWidth;
                    // increment is the width not used by Content, and the control grows by that
                    // much; for example, ActualWidth 200 with Content at 140 gives increment 60
                    // and Width 260.
                    this.Width = this.ActualWidth + increment;
                }
                //チェックボックスを表示状態にする
                Opacity = 1d;
            }
        }
        private void Hide()
        {
            if (tempWidth.HasValue)
            {
                Opacity = 0d;
                // Width is NaN after InitializeComponent unless it is set elsewhere, so restoring
                // the saved value returns the control to automatic sizing.
                this.Width = tempWidth.Value;
                tempWidth = null;
                checkBox.Visibility = Visibility.Hidden;
            }
        }
        #endregion

        #region InnerParts

        /// <summary>
        /// Opacity starts at 0, so the whole control, content included, is transparent until the
        /// first Show. invConv is static readonly, so it is already set when this runs.
        /// </summary>
        private void InitializeComponent()
        {
            Height = Double.NaN;
            Width = Double.NaN;
            Opacity = 0;

            //フォーカスを当たった時とはずれた時に呼び出されるイベントハンドラの登録
            this.Loaded += new RoutedEventHandler(OverwirteControl_Loaded);
            this.GotFocus += new RoutedEventHandler(OverwriteControl_GotFocus);
            this.LostFocus += new RoutedEventHandler(OverwriteControl_LostFocus);
            //内容部の生成 DockPanelに一番最初に入れる
            contentControl = new ContentControl() { Focusable = false };

            //チェックボックスの後ろを明るい灰色にするグラデーションブラシ
            var brush = new LinearGradientBrush();
            brush.StartPoint = new Point(0, 0);
            brush.EndPoint = new Point(0, 1);
            brush.GradientStops.Add(new GradientStop(Colors.White, 0d));
            brush.GradientStops.Add(new GradientStop(Colors.LightGray, 0.5d));
            brush.GradientStops.Add(new GradientStop(Colors.DarkGray, 1.0d));

            // Gridをコンテナに改装チェックボックスの邪魔にならないように(D&Dでの挿入が不可能になるが)
            var container = new Grid() { Background = brush };

            //これくらい普段は明るい灰色に
            var rightSideController = new Border()
            {
                BorderThickness = new Thickness(1),
                BorderBrush = Brushes.DarkGray,
                Child = container
            };

            DockPanel.SetDock(rightSideController, Dock.Right);

            //"編集" と書かれているチェックボックスとりあえずIsCheckedだけ
            checkBox = new CheckBox()
            {
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(5,2,5,2),
                Focusable = false,
                Visibility = Visibility.Hidden,
                Content = "編集(_W)",
                IsChecked = true
            };

            container.Children.Add(checkBox);

            //一番下に真剣な中身
            Children.Add(contentControl);
            //その上に右側のチェックボックスコントロールの入った灰色ゾーンを突っ込む
            Children.Add(rightSideController);

            checkBox.Checked += checkBox_Checked;
            checkBox.Unchecked += checkBox_Checked;

            SetBinding(IsEditableProperty,
                new Binding("IsChecked")
                {
                    Source = checkBox,
                    Mode = BindingMode.TwoWay
                });

            SetBinding(IsReadOnlyProperty,
                new Binding("IsChecked")
                {
                    Source = checkBox,
                    Mode = BindingMode.TwoWay,
                    Converter = invConv
                });
        }

        #endregion

        /// <summary>
        /// Handles both Checked and Unchecked, so every toggle updates IsChecked and raises
        /// IsCheckedChanged.
        /// </summary>
        private void checkBox_Checked(object sender, RoutedEventArgs e)
        {
            IsChecked = checkBox.IsChecked.Value;
            OnIsCheckedChanged();
        }

        // 論理的には持っていると不要な情報だけど便利要員
        private static readonly BooleanInverseConverter invConv = new BooleanInverseConverter();
    }
}
