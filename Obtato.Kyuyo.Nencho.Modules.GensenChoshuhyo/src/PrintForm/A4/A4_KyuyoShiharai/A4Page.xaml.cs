/*
 * Code-behind for the A4 page. It points the base-class layer properties at named XAML elements:
 * the page at A4, the dynamic layer at A4PageFormLayer_KyuyoShiharai, and the static layer at
 * A4PageStaticLayer_Submission.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models.DispRender;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_Common;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_KyuyoShiharai
{
    /// <summary>
    /// A4Page.xaml の相互作用ロジック
    /// </summary>
    public partial class A4Page : GensenChosyuhyoPrintPageBase
    {
        /// <summary>
        /// ページ情報を取得します
        /// </summary>
        public override PrintPage PrintPage { get { return this.A4; } }

        /// <summary>
        /// 動的レイヤを取得します
        /// </summary>
        public override UserControl FormLayer { get { return A4PageFormLayer_KyuyoShiharai; } }

        /// <summary>
        /// 静的レイヤを取得します
        /// </summary>
        public override UserControl StaticLayer { get { return A4PageStaticLayer_Submission; } }

        /// <summary>
        /// <see cref="A4Page"/>の新しいインスタンスを初期化します。
        /// </summary>
        public A4Page()
        {
            // These named elements are created by InitializeComponent, so the layer properties
            // return null until it has run.
            this.InitializeComponent();
        }
    }
}
