/*
 * A tab-hosting user control whose tabs are selected by their header text. Callers switch pages by
 * passing strings such as "1面" rather than tab objects.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.Scripts;
using Obtato.Kaikei.Shotoku.Library.Unity;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page1;

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View
{
    #region "ShinkokuJotoView"

    /// <summary>
    /// 所得税申告書のView
    /// </summary>
    public partial class ShinkokuJotoView : UserControl, IShinkokuJotoView
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ShinkokuJotoView()
        {
            // Must come before the next line, because ShinkokuJotoTab exists only after the XAML
            // has loaded.
            this.InitializeComponent();

            // Header名に対するタグ内容を変更
            this.ShinkokuJotoTab.SelectedValuePath = "Header";
        }
        #endregion

        /// <summary>
        /// TabItemの切り替えを行います
        /// </summary>
        public void SelectTabItem(string headerName)
        {
            // Matches the string against each tab's Header because of the SelectedValuePath set in
            // the constructor.
            this.ShinkokuJotoTab.SelectedValue = headerName;
        }

        /// <summary>
        /// 現在選択されているTabItemを取得します
        /// </summary>
        public object SelectedTabItem
        {
            get
            {
                return this.ShinkokuJotoTab.SelectedItem;
            }
        }
    }
    #endregion
}
