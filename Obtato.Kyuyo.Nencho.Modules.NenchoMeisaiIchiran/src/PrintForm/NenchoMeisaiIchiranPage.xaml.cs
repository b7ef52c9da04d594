/*
 * Code-behind for the printed page. On construction it reads cell and label widths from the
 * DataGrid's resources and measures the header. It stores these sizes on the RepeatPage element,
 * which PrintPageData exposes to the print frame. NenchoMeisaiIchiranPrintForm creates one of
 * these pages on each build and sets CreatesAsPreview on it.
 */
using System.Windows.Controls;
using System.Windows;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Controls;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.PrintForm
{
    /// <summary>
    /// NenchoMeisaiIchiranPage.xaml の相互作用ロジック
    /// </summary>
    public partial class NenchoMeisaiIchiranPage : Page, IFlexiblePrintPage
    {
        #region フィールド ==============================

        // 印刷プレビューかどうかを保持するフィールド
        private bool createsAsPreview = false;
        #endregion        

        /// -----------------------------------------------

        #region 初期化処理 ==============================

        public NenchoMeisaiIchiranPage()
        {
            InitializeComponent();

            // Must come after InitializeComponent, because it reads the DataGrid, Header and
            // RepeatPage elements created there.
            InitializeGridSize();
        }

        #endregion
        /// -----------------------------------------------

        #region プロパティ ==============================

        /// -----------------------------------------------
        /// <summary>
        /// 印刷プレビューかどうかを設定または取得します。
        /// </summary>
        /// <value>印刷プレビューかどうか</value>
        /// -----------------------------------------------
        public bool CreatesAsPreview
        {
            get { return createsAsPreview; }
            set { createsAsPreview = value; }
        }

        #endregion

        #region プライベート メソッド =====================

        /// <summary>
        /// 印刷画面のサイズを初期化する
        /// </summary>
        private void InitializeGridSize()
        {
            // FindResource throws when the key is missing, and the cast requires each resource to
            // be a boxed double.
            this.PrintPageData.RecordSize = (double)DataGrid.FindResource("CellWidth");
            this.PrintPageData.GridHeaderSize = (double)DataGrid.FindResource("LabelWidth");
            // Measuring with unlimited space fills DesiredSize with the header's natural height
            // before any layout pass has run.
            Header.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            this.PrintPageData.HeaderSize = (double)Header.DesiredSize.Height;
            this.PrintPageData.LowerRightMargin = 10d;
        }
        #endregion

        #region IFlexiblePrintPage メンバ

        public KyuyoPrintRepeatPageEx PrintPageData
        {
            get { return this.RepeatPage; }
        }

        #endregion
    }
}
