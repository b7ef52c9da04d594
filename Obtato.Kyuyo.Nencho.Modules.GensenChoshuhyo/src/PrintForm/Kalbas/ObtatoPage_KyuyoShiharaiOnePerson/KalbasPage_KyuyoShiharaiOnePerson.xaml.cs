/*
 * Print page with two slots, a left and a right static layer, each paired with a year layer and
 * sharing a single form layer. BindPrintModel fills the slots from the first two list entries by
 * setting DataContext, so bindings inside the layers show those models. It then hides whatever has
 * no data. The base StaticLayer property returns only the left layer, and the extra properties let
 * the form class reach each layer directly, for example to hide the year layers when printing
 * without borders.
 */
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage_KyuyoShiharai;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage_KyuyoShiharaiOnePerson
{
    /// <summary>
    /// KalbasPage_KyuyoShiharaiOnePerson.xaml の相互作用ロジック
    /// </summary>
    public partial class KalbasPage_KyuyoShiharaiOnePerson : GensenChosyuhyoPrintPageBase
    {
        public override Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage
        {
            get { return this.KalbasPage; }
        }
        public override System.Windows.Controls.UserControl FormLayer
        {
            get { return this.KalbasPageFormLayer_KyuyoShiharai; }
        }

        public System.Windows.Controls.UserControl FormLayer_KyuyoShiharai
        {
            get { return this.KalbasPageFormLayer_KyuyoShiharai; }
        }
        public override System.Windows.Controls.UserControl StaticLayer
        {
            // Returns the left data layer of this page.
            get { return this.KalbasPageStaticLayerKyuyoShiharaiLeft; }
        }

        public System.Windows.Controls.UserControl StaticLayer_KyuyoShiharaiLeft
        {
            get { return this.KalbasPageStaticLayerKyuyoShiharaiLeft; }
        }

        public System.Windows.Controls.UserControl StaticLayer_KyuyoShiharaiRight
        {
            get { return this.KalbasPageStaticLayerKyuyoShiharaiRight; }
        }

        public System.Windows.Controls.UserControl StaticLayerNendoLeft
        {
            get { return this.KalbasPageStaticLayerNendoLeft; }
        }

        public System.Windows.Controls.UserControl StaticLayerNendoRight
        {
            get { return this.KalbasPageStaticLayerNendoRight; }
        }

        public KalbasPage_KyuyoShiharaiOnePerson()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null list changes nothing, and entries after the second are ignored; a null entry
        /// counts as an empty slot.
        /// </summary>
        internal void BindPrintModel(List<GensenChoshuhyoModel> modelList)
        {
            if (modelList != null)
            {

                // With a left model the 印刷プレビュー手順表示部 element is hidden; without one the whole form
                // layer is hidden and that element stays visible.
                if (modelList.Count > 0 && modelList[0] != null)
                {
                    this.KalbasPageStaticLayerKyuyoShiharaiLeft.DataContext = modelList[0];
                    this.KalbasPageStaticLayerNendoLeft.DataContext = modelList[0];
                    this.印刷プレビュー手順表示部.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    this.KalbasPageFormLayer_KyuyoShiharai.Visibility = System.Windows.Visibility.Hidden;
                }
                // Example: [A, null] binds A on the left, hides the right data layer and leaves
                // WhiteRectangle visible.
                if (modelList.Count > 1 && modelList[1] != null)
                {
                    this.KalbasPageStaticLayerKyuyoShiharaiRight.DataContext = modelList[1];
                    this.KalbasPageStaticLayerNendoRight.DataContext = modelList[1];
                    this.WhiteRectangle.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    // Hidden rather than Collapsed, so the layer keeps its layout space.
                    this.KalbasPageStaticLayerKyuyoShiharaiRight.Visibility = System.Windows.Visibility.Hidden;
                }
            }
        }
    }
}
