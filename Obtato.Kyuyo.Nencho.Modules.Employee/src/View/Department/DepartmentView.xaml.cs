/*
 * Builds the department view's XAML, then hands itself to the presenter. That order matters
 * because SetView reads _myTreeView, which exists only after InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View.Department
{
	/// <summary>
	/// DepartmentView.xaml の相互作用ロジック
	/// </summary>
    public partial class DepartmentView : KyuyoViewBase
    {
        private DepartmentViewPresenter _presenter;
        public DepartmentView(DepartmentViewPresenter presenter)
            : base(presenter)
        {
            this.InitializeComponent();
            _presenter = presenter;
            _presenter.SetView(this);
        }
	}
}
