/*
 * Code-behind for a user control that shows the spouse-deduction form. BindData makes the form
 * data object held by the given view model the control's DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.Models;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView
{
    /// <summary>
    /// 配偶者控除等申告書用の静的レイヤー表示コントロールです
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public StaticLayer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// データを画面にバインドする
        /// </summary>
        /// <param name="Haigusha">配偶者控除等申告書データを持つViewModel</param>
        public void BindData(HaigushaViewModel Haigusha)
        {
            // The DataContext is the HaigushaKojoShinkokusho member, not the view model itself, so
            // the XAML bindings resolve against the form data. A null argument throws
            // NullReferenceException here.
            this.DataContext = Haigusha.HaigushaKojoShinkokusho;
        }
    }
}
