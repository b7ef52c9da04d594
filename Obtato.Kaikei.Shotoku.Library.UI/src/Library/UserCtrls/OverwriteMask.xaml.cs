/*
 * Fills the owmask shape from the XAML with one of two translucent brushes, chosen by
 * IsOverwritten. The property change callback and the Loaded handler both go through
 * ChangeMaskColor: true gives OverwriteMaskColor and false gives EditableMaskColor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// OverwriteMask.xaml の相互作用ロジック
    /// </summary>
    public partial class OverwriteMask : UserControl
    {
        #region Property

        /// <summary>
        /// 上書き仕訳かどうか
        /// </summary>
        public bool IsOverwritten
        {
            get { return (bool)GetValue(IsOverwrittenProperty); }
            set { SetValue(IsOverwrittenProperty, value); }
        }
        /// <summary>
        /// The default is false, and a dependency property left at its default raises no change, so
        /// the callback never runs for an instance that stays false.
        /// </summary>
        public static readonly DependencyProperty IsOverwrittenProperty =
            DependencyProperty.Register("IsOverwritten", typeof(bool), typeof(OverwriteMask), new UIPropertyMetadata(false, OnPropertyChanged));

        /// <summary>
        /// プロパティの値が変更されたとき
        /// </summary>
        static void OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            OverwriteMask rect = d as OverwriteMask;

            ChangeMaskColor(rect, (bool) e.NewValue);
        }

        /// <summary>
        /// True => OverwriteMaskColor False => EditableMaskColor
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="isOverwritten"></param>
        static void ChangeMaskColor(OverwriteMask rect, bool isOverwritten)
        {
            // Both brushes are static, so every OverwriteMask shares the same two brush instances;
            // alpha bytes of 0x3f and 0x40 keep the fill translucent.
            if (isOverwritten)
            {
                rect.owmask.Fill = OverwriteMaskColor;
            }
            else {
                rect.owmask.Fill = EditableMaskColor;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// 上書き仕訳ではない
        /// </summary>
        private static SolidColorBrush EditableMaskColor = new SolidColorBrush(Color.FromArgb(0x3f, 0x00, 0x7f, 0xff));

        /// <summary>
        /// 上書き仕訳 
        /// </summary>
        private static SolidColorBrush OverwriteMaskColor = new SolidColorBrush(Color.FromArgb(0x40, 0xb1, 0x20, 0xff));

        #endregion

        #region Constructor

        /// <summary>
        /// OverwriteMaskコンストラクタ
        /// </summary>
        public OverwriteMask()
        {
            InitializeComponent();

            Loaded += new RoutedEventHandler(OverwriteMask_Loaded);
        }

        /// <summary>
        /// Applies the color for the value current at load time, which covers the default false
        /// case that never reaches OnPropertyChanged.
        /// </summary>
        void OverwriteMask_Loaded(object sender, RoutedEventArgs e)
        {
            ChangeMaskColor(sender as OverwriteMask, (sender as OverwriteMask).IsOverwritten);
        }

        #endregion

    }
}
