/*
 * Code-behind for the static layer of the company-and-employee variant; after construction,
 * BindData must be called so that the XAML bindings have a data context.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.PrintForm
{
    /// <summary>
    /// 扶養控除等申告書用のStaticLayer（会社従業員情報）
    /// </summary>
    public partial class StaticLayer_CompanyEmployeeInfo : UserControl
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StaticLayer_CompanyEmployeeInfo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// DataContext設定処理
        /// </summary>
        /// <param name="fuyou"></param>
        public void BindData(FuyokojoModel fuyou)
        {
            // The DataContext is the model's BindData object rather than the model itself; a null
            // fuyou throws NullReferenceException here.
            this.DataContext = fuyou.BindData;
        }
    }
}
