using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoView
{
    /// <summary>
    /// Interaction logic for EmployeeNotSelectedView.xaml
    /// </summary>
    public partial class EmployeeNotSelectedView : KyuyoViewBase, IEmployeeNotSelectedView
    {
        public EmployeeNotSelectedView(EmployeeNotSelectedPresenter presenter)
            : base(presenter)
        {
            InitializeComponent();
        }
    }
}
