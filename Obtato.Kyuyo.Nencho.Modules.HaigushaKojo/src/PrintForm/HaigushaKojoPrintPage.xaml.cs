/*
 * Code-behind for the print page: it exposes the page's _printPage element and hides _formLayer
 * when printing the 官庁指定用紙(専用紙) form for real.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.PrintForm
{
    public partial class HaigushaKojoPrintPage : Page
    {
        #region プロパティ群
        /// <summary>
        /// 軽量帳票コントローラの取得
        /// </summary>
        public Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage
        {
            get { return this._printPage; }
        }
        #endregion

        #region コンストラクタ
        public HaigushaKojoPrintPage()
        {
            InitializeComponent();
        }
        public HaigushaKojoPrintPage(string formName, bool isPreview):this()
        {
            // Preview and every other form name leave the layer at its initial Visible state.
            if (formName == "官庁指定用紙(専用紙)" && !isPreview) {
             // NOTE: 初期化時はVisibility.Visibleだが、Printではサイズを間違えないようにVisibility.Collapsedにする
                this._formLayer.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        #endregion
    }
}
