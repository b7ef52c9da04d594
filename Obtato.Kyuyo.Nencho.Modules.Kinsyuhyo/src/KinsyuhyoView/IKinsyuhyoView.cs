using Infragistics.Windows.DataPresenter;
using Obtato.Kyuyo.Nencho.Modules.Employee.View;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuhyoView
{
    /// <summary>
    /// 年末調整金種表用のIViewインターフェースを定義します．
    /// </summary>
    public interface IKinsyuhyoView
    {
        /// <summary>
        /// ニックネーム絞込みフィルタ等のフィルタ操作バーです。
        /// </summary>
        IEmployeeSortFilterBarView EmployeeSortFilterBar { get; }

        /// <summary>
        /// 表示や固定などを変更したいDataGridです
        /// </summary>
        XamDataGrid DataGrid { get; }

        /// <summary>
        /// 金種の選択状態や集計方法に応じて、グリッドの各列の表示・非表示を切り替える．
        /// </summary>
        void RefreshGridFieldVisibility();

        /// <summary>
        /// グリッドの表示設定を行う．
        /// </summary>
        void InitializeRecordSettings();
    }
}
