/*
 * Static-layer user control whose content comes wholly from its paired XAML, which is loaded in
 * the constructor.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Hisago.OP1195M_Gensen
{
    /// <summary>
    /// 源泉徴収票 スタティッレイヤー
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StaticLayer()
        {
            this.InitializeComponent();
        }
    }
}
