/*
 * Shows a module's description text and, when a well-formed absolute URL is also set, appends a 詳細
 * hyperlink after it. Description and DescriptionUrl are dependency properties whose change
 * callbacks both call the same rebuild. The inlines are therefore recreated whichever property is
 * set, in any order, so binding either one first gives the same final content. A click on the link
 * starts a process only for http or https addresses, and any exception from that is logged and not
 * rethrown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Navigation;
using Obtato.IxroTo.Log;
using Obtato.YmUtil;

namespace Obtato.YmUpdate.Controls
{
    /// <summary>
    /// 記事テキストを表示する OnlineUpdate 専用コントロール
    /// </summary>
    public partial class OUModuleDescriptionTextBlock : UserControl
    {
        /// <summary>
        /// ロガーインスタンス
        /// </summary>
        static readonly Logger log = new Logger();


        #region Property

        //--------------------------------------------------------------------
        // Dependency Property
        //--------------------------------------------------------------------

        /// <summary>
        /// <see cref="OUModuleDescriptionTextBlock.DescriptionUrl"/> の DependencyProperty
        /// </summary>
        public static readonly DependencyProperty DescriptionUrlProperty = DependencyProperty.Register(
            "DescriptionUrl",
            typeof(string),
            typeof(OUModuleDescriptionTextBlock),
            new PropertyMetadata(new PropertyChangedCallback(OnDescriptionUrlChanged)));

        /// <summary>
        /// <see cref="OUModuleDescriptionTextBlock.Description"/> の DependencyProperty
        /// </summary>
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
            "Description",
            typeof(string),
            typeof(OUModuleDescriptionTextBlock),
            new PropertyMetadata(new PropertyChangedCallback(OnDescriptionChanged)));

        #endregion


        /// <summary>
        /// 初期化
        /// </summary>
        public OUModuleDescriptionTextBlock()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 記事の URL
        /// </summary>
        public string DescriptionUrl
        {
            // The value lives in the dependency property system, so a direct set or a binding
            // update both reach OnDescriptionUrlChanged.
            get { return (string)GetValue(DescriptionUrlProperty); }
            set { SetValue(DescriptionUrlProperty, value); }
        }

        /// <summary>
        /// 記事テキスト
        /// </summary>
        public string Description
        {
            // Setting this, directly or through a binding, reaches OnDescriptionChanged and
            // rebuilds the text.
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        //------------------------------------------------
        // Private
        //------------------------------------------------

        /// <summary>
        /// プロパティが変更された時
        /// </summary>
        static void OnDescriptionChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // The callback is static, so the instance comes from the sender; the type check skips
            // any other owner.
            OUModuleDescriptionTextBlock desc = obj as OUModuleDescriptionTextBlock;
            if (desc != null)
            {
                desc.UpdateContent();
            }
        }

        /// <summary>
        /// プロパティが変更された時
        /// </summary>
        static void OnDescriptionUrlChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Same rebuild as for Description, so a URL that arrives after the text still adds the
            // link.
            OUModuleDescriptionTextBlock desc = obj as OUModuleDescriptionTextBlock;
            if (desc != null)
            {
               desc.UpdateContent();
            }
        }

        /// <summary>
        /// 記事の更新
        /// </summary>
        void UpdateContent()
        {
            // 壊して作り直す
            tb.Inlines.Clear();
            tb.Inlines.Add(new Run(Description));
            // Both conditions must hold for a link to be added; a relative value such as
            // "docs/a.html" fails the absolute check and leaves only the description text.
            if (Uri.IsWellFormedUriString(DescriptionUrl, UriKind.Absolute)
                && !string.IsNullOrEmpty(DescriptionUrl))
            {
                // A space separates the description from the link text.
                tb.Inlines.Add(" ");

                Hyperlink link = new Hyperlink(new Run("詳細"));
                // The check above has already confirmed that the string parses as an absolute URI.
                link.NavigateUri = new Uri(DescriptionUrl);
                // The link is handled here instead of relying on a navigation host, which a plain
                // TextBlock does not provide.
                link.RequestNavigate += new RequestNavigateEventHandler(Hyperlink_RequestNavigate);

                // Because the inlines were cleared at the start, each rebuild yields at most one
                // link.
                tb.Inlines.Add(link);
            }
        }

        /// <summary>
        /// ハイパーリンクがクリックされた場合に標準ブラウザで開く
        /// </summary>
        void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // Only http and https are launched; any other scheme, or an empty URI, is ignored
                // without a message.
                if (e.Uri != null && !string.IsNullOrEmpty(e.Uri.ToString())
                    && (e.Uri.Scheme == Uri.UriSchemeHttp || e.Uri.Scheme == Uri.UriSchemeHttps))
                {
                    // The URL is given as the process file name, so the system picks the program
                    // that opens it.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.ToString()));
                }
            }
            catch (Exception ex)
            {
                // Launch failures are logged with maintenance code 30000 and swallowed, so the
                // click never throws into the UI.
                log.Fatal(new MaintenanceCode(30000), "システムエラーが発生しました。", ex);
            }
        }
    }
}
