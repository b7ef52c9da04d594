/*
 * WPF user control that shows one notice panel. Its InfoLevel picks the border color, background,
 * title text and icon, and this styling is applied when the control loads. Callers empty the panel
 * with ClearMessage and then add rows with AppendMessage; each row is an OshiraseItem that can
 * carry a help ID and detail links. Count tracks the rows added since the last clear. The control
 * is its own DataContext, so bindings without an explicit source resolve against its own
 * properties, such as BorderColor.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Media;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku;
using CommonApp.WPF.Control.ThemeColor;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

namespace Obtato.Kaikei.Shotoku.Main.Oshirase
{
    /// <summary>
    /// OshiraseBox.xaml の相互作用ロジック
    /// </summary>
    public partial class OshiraseBox : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// 入力中問題の数
        /// </summary>
        public int Count = 0;


        /// <summary>
        /// お知らせの表示スタイル情報
        /// </summary>
        public static readonly DependencyProperty InfoLevelProperty = DependencyProperty.Register("InfoLevel",
            typeof(お知らせ項目.Level),
            typeof(OshiraseBox),
            new UIPropertyMetadata(お知らせ項目.Level.Info));
        /// <summary>
        /// CLR wrapper over InfoLevelProperty. The value defaults to Info and has no change
        /// callback, so the styling is taken from it only when Loaded fires; changing it afterwards
        /// does not restyle the panel.
        /// </summary>
        public お知らせ項目.Level InfoLevel
        {
            set { SetValue(InfoLevelProperty, value); }
            get { return (お知らせ項目.Level)GetValue(InfoLevelProperty); }
        }

        /// <summary>
        /// 枠線色
        /// </summary>
        public static readonly DependencyProperty BorderColorProperty
            = DependencyProperty.Register("BorderColor"
            , typeof(Brush)
            , typeof(OshiraseBox)
            , new UIPropertyMetadata(Brushes.Black)
            );
        /// <summary>
        /// 枠線色
        /// </summary>
        public Brush BorderColor
        {
            set { SetValue(BorderColorProperty, value); }
            get { return (Brush)GetValue(BorderColorProperty); }
        }



        public OshiraseBox()
        {
            InitializeComponent();

            this.DataContext = this;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Styling waits for Loaded so that an InfoLevel set by the parent or in XAML before
            // display is already in place.
            this.SetMessageLevel(this.InfoLevel);
        }


        /// <summary>
        /// メッセージの種類で背景色と枠線色を自動で設定する
        /// </summary>
        /// <param name="level"></param>
        private void SetMessageLevel(お知らせ項目.Level level)
        {
            // Paths into this assembly's resources: the process host (079), not this assembly, is
            // the application's resource assembly, so a path relative to it would not find them.
            string imgUrl = null; // 画像(Urlは相対で指定する必要があるため文字列型)

            // 色と文言設定
            switch (level)
            {
                case お知らせ項目.Level.Error:
                    BorderColor = Brushes.Red;
                    Background = new SolidColorBrush(Color.FromArgb(255, 255, 221, 221));
                    this.osTitle.Text = "申告できません";
                    imgUrl = "/Obtato.Kaikei.Shotoku.Shell;component/Images/Error.ico";
                    break;
                case お知らせ項目.Level.Warn:
                    BorderColor = new SolidColorBrush(Color.FromArgb(255, 245, 127, 189));
                    Background = new SolidColorBrush(Color.FromArgb(255, 254, 222, 236));
                    this.osTitle.Text = "正しくない内容があります";
                    imgUrl = "/Obtato.Kaikei.Shotoku.Shell;component/Images/Warning.ico";
                    break;
                // Any level other than Error or Warn, Info included, falls through to the blue
                // styling and the information icon.
                default:
                    BorderColor = new SolidColorBrush(Color.FromArgb(255, 79, 129, 189));
                    Background = new SolidColorBrush(Color.FromArgb(255, 215, 227, 241));
                    this.osTitle.Text = "念のため確認してください";
                    imgUrl = "/Obtato.Kaikei.Shotoku.Shell;component/Images/Information.ico";
                    break;
            }

            // 画像設定
            var bi = new System.Windows.Media.Imaging.BitmapImage();
            bi.BeginInit();
            // BitmapImage gathers its settings between BeginInit and EndInit and loads the
            // relative component URI when EndInit runs.
            bi.UriSource = new System.Uri(imgUrl, System.UriKind.Relative);
            bi.EndInit();
            this.osImage.Source = bi;

        }

        /// <summary>
        /// メッセージをすべて削除
        /// </summary>
        public void ClearMessage()
        {
            // Count is reset together with the rows, so it keeps matching the number of items
            // added since the last clear.
            osBox.Children.Clear();
            Count = 0;
        }

        /// <summary>
        /// 明細リンク付テキストを追加
        /// </summary>
        /// <param name="message">項目名</param>        
        /// <param name="links">明細リンク</param>
        /// <param name="eventAggregator">イベントアグリゲーター CompositeWPF固有</param>
        public void AppendMessage(string message, int helpId, お知らせリンク links, IEventAggregator eventAggregator)
        {

            // The row is built with the WriteOperationLogEvent taken from the aggregator, so
            // eventAggregator must not be null.
            OshiraseItem ed = new OshiraseItem(eventAggregator.GetEvent<WriteOperationLogEvent>());
            ed.NotifyMessage = message;
            ed.HelpID = helpId;

            // A help ID of 0 means no help; any other value turns on UseHelp.
            if (helpId != 0)
            {
                ed.UseHelp = true;
            }

            // Links are attached only when the collection has items. links itself must not be
            // null, because its items are read unconditionally.
            if (links.items.Count != 0)
            {
                // The message text is also mapped to a message ID through 会計本体リンク.GetMessageId and
                // passed along with the links.
                ed.SetErrorItem(links, eventAggregator, 会計本体リンク.GetMessageId(message));
            }

            osBox.Children.Add(ed);

            this.Count++;
        }
    }


}
