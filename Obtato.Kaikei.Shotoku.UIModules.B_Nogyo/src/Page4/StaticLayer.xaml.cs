/*
 * Layer whose XAML bindings read the statement data. BindData sets its DataContext to the source's
 * BindData, so all its bindings resolve against that object.
 */
#region using

using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.ListView.Cell;

#endregion


namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page4
{
    /// <summary>
    /// 静止画レイヤー
    /// </summary>
    public partial class StaticLayer : IUsesShotokuData
    {
        public StaticLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データのバインドを行います
        /// </summary>
        public void BindData(IShotokuDataSource source)
        {
            // Reads source.BindData once; if the source later holds a different object, this layer
            // keeps showing the old one until BindData is called again.
            this.DataContext = source.BindData;
        }
    }
}
