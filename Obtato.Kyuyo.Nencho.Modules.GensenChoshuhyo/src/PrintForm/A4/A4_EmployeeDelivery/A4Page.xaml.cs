/*
 * Code-behind for an A4 sheet with a First and a Second slip slot, each with a form layer and
 * static layers, plus a Kiritori element. The overrides give the base class the page and the first
 * slot's layers. BindPrintModel fills the slots from only the first two entries of a model list
 * and hides whatever has no model.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_EmployeeDelivery
{
  /// <summary>
  /// A4Page.xaml の相互作用ロジック
  /// </summary>
    public partial class A4Page : GensenChosyuhyoPrintPageBase
    {
        /// <summary>
        /// 描画画面
        /// </summary>
        public override PrintPage PrintPage
        {
            get { return A4; }
        }

        /// <summary>
        /// フォームレイヤ
        /// </summary>
        public override UserControl FormLayer
        {
            // Only the first slot's form layer is exposed, so callers that collapse FormLayer
            // affect the upper slip alone.
            get { return A4PageFormLayer_EmployeeDelivery_First; }
        }

        /// <summary>
        /// 固定されたテキスト等
        /// </summary>
        public override UserControl StaticLayer
        {
            get { return A4StaticLayer_First; }
        }
    public A4Page()
        {
            // この API 呼び出しが必要です。
            InitializeComponent();
        }


        /// <summary>
        /// モデルと更新先画面のバインド
        /// </summary>
        /// <param name="modelList"></param>
        internal void BindPrintModel(List<GensenChoshuhyoModel> modelList)
        {
            // A null list changes nothing on the page.
            if (modelList != null)
            {
                if (modelList.Count > 0 && modelList[0] != null)
                {
                    this.A4StaticLayer_First.DataContext = modelList[0];
                    this.A4PageStaticLayer_EmployeeDelivery_First.DataContext = modelList[0];
                    // The 印刷プレビュー手順表示部 panel is hidden only when a first model exists; with [null,
                    // B] or an empty list it stays visible. Hidden keeps its layout space, unlike
                    // Collapsed.
                    this.印刷プレビュー手順表示部.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Only the EmployeeDelivery layers are collapsed; A4StaticLayer_First keeps
                    // its visibility.
                    this.A4PageFormLayer_EmployeeDelivery_First.Visibility = Visibility.Collapsed;
                    this.A4PageStaticLayer_EmployeeDelivery_First.Visibility = Visibility.Collapsed;
                }
                if (modelList.Count > 1 && modelList[1] != null)
                {
                    this.A4StaticLayer_Second.DataContext = modelList[1];
                    this.A4PageStaticLayer_EmployeeDelivery_Second.DataContext = modelList[1];
                }
                else
                {
                    this.A4PageFormLayer_EmployeeDelivery_Second.Visibility = Visibility.Collapsed;
                    this.A4PageStaticLayer_EmployeeDelivery_Second.Visibility = Visibility.Collapsed;
                    // With no second model the Kiritori element is collapsed too, so a lone slip
                    // prints without it.
                    this.Kiritori.Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}
