/*
 * Code-behind for the H28 A4 page, which holds a gensen form layer and a KyuyoShiharai form layer
 * over one static layer. It exposes them through the base class's PrintPage, FormLayer and
 * StaticLayer members. The two show flags are kept opposite by their setters, and FormLayer reads
 * only the gensen flag to choose its layer.
 */
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4_H28
{
    /// <summary>
    /// A4Page.xaml の相互作用ロジック
    /// </summary>
    public partial class A4Page : GensenChosyuhyoPrintPageBase
    {
        /// <summary>
        /// Both fields start false, so until a setter runs, FormLayer returns the KyuyoShiharai
        /// layer.
        /// </summary>
        private bool _showGensenFormLayer;
        private bool _showKyuyoShiharaiFormLayer;

        /// <summary>
        /// PrintPageを返す
        /// </summary>
        public override PrintPage PrintPage
        {
            get { return A4; }
        }

        /// <summary>
        /// フォームレイヤー部を返す
        /// </summary>
        public override UserControl FormLayer
        {
            get
            {
                // The flags do not change Visibility; callers set that separately on the two
                // layers.
                if (showGensenFormLayer) return A4PageFormLayer_Gensen;
                else return A4PageFormLayer_KyuyoShiharai;
            }
        }

        /// <summary>
        /// 固定レイヤー部を返す
        /// </summary>
        public override UserControl StaticLayer
        {
            get { return A4PageStaticLayer; }
        }

        /// <summary>
        /// 固定部の源泉徴収票レイヤーの出力制御
        /// </summary>
        public bool showGensenFormLayer 
        {
            get { return _showGensenFormLayer; }
            set
            {
                _showGensenFormLayer = value;
                // Writing either flag sets the other to its inverse, so after any assignment
                // exactly one of them is true.
                _showKyuyoShiharaiFormLayer = !value;
            }
        }

        /// <summary>
        /// 固定部の給与支払報告書レイヤーの出力制御
        /// </summary>
        public bool showKyuyoShiharaiFormLayer
        {
            get { return _showKyuyoShiharaiFormLayer; }
            set
            {
                _showKyuyoShiharaiFormLayer = value;
                _showGensenFormLayer = !value;
            }
        }

        public A4Page()
        {
            InitializeComponent();
        }
    }
}
