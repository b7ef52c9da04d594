/*
 * Code-behind for a content-board user control that only loads its XAML layout; it has no
 * presenter, data context or event wiring of its own.
 */
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Models;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.ContentBoard
{
    /// <summary>
    /// ｺﾝﾃﾝﾂﾀﾞｲｱﾛｸﾞ BeforeKessanContentコンテンツ
    /// </summary>
    public partial class BeforeKessanContent : UserControl, IBeforeKessanContent
    {
        /// <summary>
        /// ｺﾝﾃﾝﾂﾀﾞｲｱﾛｸﾞ BeforeKessanContentコンテンツのデフォルトコンストラクタです。
        /// </summary>
        public BeforeKessanContent()
        {
            InitializeComponent();
        }
    }
}
