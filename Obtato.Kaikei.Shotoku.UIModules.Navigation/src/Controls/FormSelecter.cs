using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls
{
    /// <summary>
    /// Lists the pages of the return (the first and second table, the third, the fourth) and shows
    /// the ones Selected chooses at full strength, the others faint. A change fades in unless the
    /// animation is off or locked.
    /// </summary>
    public class FormSelecter : StackPanel
    {
        public static readonly DependencyProperty SelectedProperty = DependencyProperty.Register(
            "Selected", typeof(bool[]), typeof(FormSelecter), new PropertyMetadata(null, SelectedPropertyChanged));

        public static readonly DependencyProperty IsAnimationEnableProperty = DependencyProperty.Register(
            "IsAnimationEnable", typeof(bool), typeof(FormSelecter), new PropertyMetadata(true));

        private const double UnselectedOpacity = 0.3;

        private int animationLocks;

        public FormSelecter()
        {
            foreach (var name in this.FormNames)
            {
                this.Children.Add(new TextBlock { Text = name, Opacity = UnselectedOpacity });
            }
            this.Selected = new bool[this.FormNames.Length];
        }

        /// <summary>
        /// The names of the forms, in the order of Selected.
        /// </summary>
        protected virtual string[] FormNames
        {
            get { return new[] { "第一表・第二表", "第三表", "第四表" }; }
        }

        public bool[] Selected
        {
            get { return (bool[])GetValue(SelectedProperty); }
            set { SetValue(SelectedProperty, value); }
        }

        public bool IsAnimationEnable
        {
            get { return (bool)GetValue(IsAnimationEnableProperty); }
            set { SetValue(IsAnimationEnableProperty, value); }
        }

        /// <summary>
        /// Shows later changes without animation until UnlockAnimation.
        /// </summary>
        public void LockAnimation()
        {
            this.animationLocks++;
        }

        public void UnlockAnimation()
        {
            if (this.animationLocks > 0)
            {
                this.animationLocks--;
            }
        }

        private static void SelectedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var selecter = (FormSelecter)d;
            var selected = (bool[])e.NewValue ?? new bool[0];
            var animate = selecter.IsAnimationEnable && selecter.animationLocks == 0;
            for (int i = 0; i < selecter.Children.Count; i++)
            {
                var item = selecter.Children[i];
                var opacity = i < selected.Length && selected[i] ? 1.0 : UnselectedOpacity;
                if (animate && item.Opacity != opacity)
                {
                    item.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(opacity, TimeSpan.FromMilliseconds(300)));
                }
                else
                {
                    item.BeginAnimation(UIElement.OpacityProperty, null);
                    item.Opacity = opacity;
                }
            }
        }
    }

    /// <summary>
    /// Lists the schedules that go with the return, in the order the answers choose them.
    /// </summary>
    public class FuhyoSelector : FormSelecter
    {
        protected override string[] FormNames
        {
            get
            {
                return new[]
                {
                    "株式等に係る譲渡所得等の金額の計算明細書",
                    "確定申告書付表（上場株式等に係る譲渡損失の損益通算及び繰越控除用）",
                    "先物取引に係る雑所得等の金額の計算明細書",
                    "確定申告書付表（先物取引に係る繰越損失用）",
                    "譲渡所得の内訳書（土地・建物用）",
                };
            }
        }
    }
}
