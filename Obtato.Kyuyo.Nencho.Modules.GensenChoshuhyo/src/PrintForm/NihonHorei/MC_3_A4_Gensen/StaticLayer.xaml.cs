/*
 * Static-layer user control with no code of its own. Its content is built from the paired XAML in
 * the constructor.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHorei.MC_3_A4_Gensen
{
    using System.Windows.Controls;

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
