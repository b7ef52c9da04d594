/*
 * Code-behind for the two-person A4 page. FormLayer and StaticLayer expose the first half's
 * controls to the base class. BindPrintModel binds up to two models to the first and second halves
 * and collapses any half that has no model.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_KyuyoShiharaiOnePerson
{
    /// <summary>
    /// A4Page.xaml の相互作用ロジック
    /// </summary>
    public partial class A4Page : GensenChosyuhyoPrintPageBase
    {
        #region プロパティ

        public override CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage
        {
            get { return this.A4; }
        }

        public override UserControl FormLayer
        {
            get { return this.A4PageFormLayer_KyuyoShiharai_First; }
        }

        public override UserControl StaticLayer
        {
            get { return this.A4StaticLayer_First; }
        }

        #endregion

        #region コンストラクタ

        public A4Page()
        {
            this.InitializeComponent();
        }

        #endregion

        #region ページへのデータの割付

        // データをページに割り当てる
        internal void BindPrintModel(List<GensenChoshuhyoModel> modelList)
        {
            // A null list leaves every layer as the XAML defines it; of a non-null list, only
            // indexes 0 and 1 are read.
            if (modelList != null)
            {
                if (modelList.Count > 0 && modelList[0] != null)
                {
                    this.A4StaticLayer_First.DataContext = modelList[0];
                    this.A4PageStaticLayer_KyuyoShiharai_First.DataContext = modelList[0];
                    // The preview instruction area is hidden once a first employee exists; Hidden
                    // keeps its layout space, unlike Collapsed used below.
                    this.印刷プレビュー手順表示部.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.A4PageFormLayer_KyuyoShiharai_First.Visibility = Visibility.Collapsed;
                    this.A4StaticLayer_First.Visibility = Visibility.Collapsed;

                }
                if (modelList.Count > 1 && modelList[1] != null)
                {
                    this.A4StaticLayer_Second.DataContext = modelList[1];
                    this.A4PageStaticLayer_KyuyoShiharai_Second.DataContext = modelList[1];
                    this.WhiteRectangle.Visibility = Visibility.Hidden;
                }
                else
                {
                    // With no second model, that half's static layer and Kiritori are collapsed,
                    // which is how the odd last employee prints alone.
                    this.A4PageStaticLayer_KyuyoShiharai_Second.Visibility = Visibility.Collapsed;
                    this.Kiritori.Visibility = Visibility.Collapsed;
                }
            }
        }
        #endregion
    }
}
