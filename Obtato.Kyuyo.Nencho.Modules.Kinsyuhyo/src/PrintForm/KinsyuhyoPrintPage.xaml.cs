/*
 * Code-behind for the WPF page that holds the printed kinsyuhyo, exposing its RepeatPage element
 * as PrintPageData beside the DataGrid and header declared in XAML. The constructor must call
 * InitializeComponent before InitializeGridSize, because the sizing reads those named elements.
 */
using System.Diagnostics.Contracts;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.PrintForm
{
    /// <summary>
    /// 金種表の印刷ページです。
    /// </summary>
    public partial class KinsyuhyoPrintPage : Page, IFlexiblePrintPage
    {
        protected IUnityContainer localContainer;

        public KinsyuhyoPrintPage(IUnityContainer container)
        {
            InitializeComponent();
            localContainer = container;
            InitializeGridSize();
        }

        #region プロパティ

        private void InitializeGridSize()
        {
            // Copies the grid's record and header sizes and the header height into the repeat page
            // layout; the margins and footer size are fixed values.
            this.PrintPageData.RecordSize = DataGrid.RecordSize;
            this.PrintPageData.GridHeaderSize = DataGrid.GridHeaderSize;
            this.PrintPageData.RecordMarginLeft = 1;
            this.PrintPageData.HeaderSize = this.header.HeaderHeight;
            this.PrintPageData.UpperLeftMargin = 0;
            this.PrintPageData.FooterSize = 0;
            this.PrintPageData.LowerRightMargin = 10;          
        }

        /// <summary>
        /// プレビュー作成時かどうかを取得または設定します。
        /// プレビュー作成時のみ地方税以外の余白を調整するためにフラグ取得します。
        /// </summary>
        public bool CreatesAsPreview { get; set; }

        /// <summary>
        /// 印刷ページを取得します。
        /// </summary>
        public KyuyoPrintRepeatPageEx PrintPageData
        {
            // Returns the RepeatPage element from XAML, so each caller gets the same instance.
            get { return this.RepeatPage; }
        }

        #endregion
    }
}
