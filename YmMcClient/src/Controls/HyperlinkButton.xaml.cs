namespace Obtato.MessageCenter.Client.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using RDRes = Obtato.MessageCenter.Client.Properties.Resources;

    /// <summary>
    /// ハイパーリンクボタンコントロールコードビハインド
    /// </summary>
    public partial class HyperlinkButton : Button
    {
        /// <summary>
        /// HyperlinkTextプロパティ
        /// </summary>
        public static readonly DependencyProperty HyperlinkTextProperty =
            DependencyProperty.Register("HyperlinkText", typeof(string), typeof(HyperlinkButton), new PropertyMetadata("HyperlinkText"));

        /// <summary>
        /// HyperlinkTextプロパティ
        /// </summary>
        public string HyperlinkText
        {
            get { return (string)this.GetValue(HyperlinkTextProperty); }
            set { this.SetValue(HyperlinkTextProperty, value); }
        }

        /// <summary>
        /// HyperlinkUrlプロパティ
        /// </summary>
        public static readonly DependencyProperty HyperlinkUrlProperty =
            DependencyProperty.Register("HyperlinkUrl", typeof(string), typeof(HyperlinkButton), new PropertyMetadata(null, new PropertyChangedCallback(HyperlinkUrlPropertyChanged)));

        /// <summary>
        /// HyperlinkUrlプロパティ
        /// </summary>
        public string HyperlinkUrl
        {
            get { return (string)this.GetValue(HyperlinkUrlProperty); }
            set { this.SetValue(HyperlinkUrlProperty, value); }
        }

        /// <summary>
        /// HyperlinkUrlプロパティが変更された場合に呼び出されます。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private static void HyperlinkUrlPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs only when the value changes, so IsEnabled follows HyperlinkUrl from its first
            // assignment on. The constructor sets the initial state for the default null.
            HyperlinkButton control = sender as HyperlinkButton;

            if (control == null)
            {
                return;
            }

            control.SetEnabled();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HyperlinkButton()
        {
            this.InitializeComponent();
            this.SetEnabled();
        }

        /// <summary>
        /// HyperlinkUrlの有無により有効状態を設定します。
        /// </summary>
        private void SetEnabled()
        {
            // A null or empty URL disables the button. The disabled state carries down to the
            // Hyperlink in the template, so Hyperlink_Click cannot fire.
            this.IsEnabled = !string.IsNullOrEmpty(this.HyperlinkUrl);
        }

        /// <summary>
        /// Hyperlinkのクリックイベントです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            // Opens the current HyperlinkUrl through ShowWebUtility.
            ShowWebUtility.ShowWeb(this.HyperlinkUrl, 61405, 2001, RDRes.L61405_2001);
        }
    }
}
