using System.Windows;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Presentation.Entity.Configuration;

namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// ガイド画面(取扱説明・新機能ガイド)
    /// 表示内容は埋め込みリソースの定義ファイル(Resources/GuideView/*.xml)から読む。
    /// 「閉じる」種別のボタンで閉じると DialogResult が true になる。
    /// </summary>
    public partial class GuideView : Window
    {
        /// <summary>
        /// 定義ファイルのリソース名
        /// </summary>
        private const string GUIDE_VIEW_INFO_RESOURCE = "Obtato.Drive.Client.Presentation.Resources.GuideView.{0}.xml";

        private readonly GuideViewInfo _guideViewInfo;

        public GuideView(DisplayGuideViewType type)
        {
            InitializeComponent();
            this._guideViewInfo = GuideViewInfo.LoadFile(string.Format(GUIDE_VIEW_INFO_RESOURCE, type));
            if (this._guideViewInfo != null)
            {
                this.Title = this._guideViewInfo.Title;
                this.contentArea.SetContentAreaUIElement(this._guideViewInfo);
                this.footerArea.SetFooterAreaUIElement(this._guideViewInfo.FooterButton);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // 定義を読めなければガイドは出さずに先へ進む
            if (this._guideViewInfo == null)
            {
                new Logger().Info("ガイド画面の定義ファイルを読み込めなかったため、表示しません。");
                this.DialogResult = true;
                this.Close();
            }
        }
    }
}
