/*
 * Presenter paired with NullSelectionView; it only passes the container to the base class, and its
 * DoSort ignores its arguments and does nothing.
 */
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews
{
    /// <summary>
    /// 選択グリッドを使用しない帳票が抽象を扱うためのクラス
    /// </summary>
    public class NullSelectionViewPresenter : SelectionViewPresenterBase
    {
        public NullSelectionViewPresenter(IUnityContainer container)
            : base(container)
        {
        }

        public override void DoSort(string fieldName, System.ComponentModel.ListSortDirection sortDirection, Infragistics.Windows.DataPresenter.XamDataGrid dataGrid)
        {

        }
    }
}
