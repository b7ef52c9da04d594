/*
 * Binds up to two print models to one printed page, the first to the upper layer (FirstItem) and
 * the second to the lower layer (SecondItem). A layer whose slot is missing or null is collapsed.
 * Binding any model hides the print-preview instructions area, so that area stays visible only
 * when neither slot holds a model.
 */
using Obtato.CommonApp.Print.OutputDevice.Controls;
using System.Windows;
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.PrintForm.Model;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.PrintForm
{
    /// <summary>
    /// NenchoMeisaiKojinPage.xaml の相互作用ロジック
    /// </summary>
    public partial class NenchoMeisaiKojinPage
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NenchoMeisaiKojinPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PrintModelをバインド
        /// </summary>
        /// <param name="modelList">印刷用モデルリスト</param>
        internal void BindPrintModel(List<NenchoMeisaiKojinPrintModel> modelList)
        {
            // A null list changes nothing, so both layers and the instructions area keep the
            // visibility set in XAML.
            if (modelList != null)
            {
                //ページ上部のレイヤーに前のデータとる
                if (modelList.Count > 0 && modelList[0] != null)
                {
                    FirstItem.BindData(modelList[0]);
                    // Hidden rather than Collapsed, so the instructions area still keeps its space
                    // in the page layout.
                    印刷プレビュー手順表示部.Visibility = Visibility.Hidden;
                }
                else
                {
                    FirstItem.Visibility = Visibility.Collapsed;
                }

                //ページ下部のレイヤーに後のデータとる
                if (modelList.Count > 1 && modelList[1] != null)
                {
                    SecondItem.BindData(modelList[1]);
                    印刷プレビュー手順表示部.Visibility = Visibility.Hidden;
                }
                else
                {
                    SecondItem.Visibility = Visibility.Collapsed;
                }
                return;
            }
        }
    }
}
