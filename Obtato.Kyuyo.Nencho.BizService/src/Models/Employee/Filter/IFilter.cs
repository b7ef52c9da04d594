using System.ComponentModel;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter
{
    /// <summary>
    /// 従業員のソートフィルター
    /// </summary>
    public interface IFilter : INotifyPropertyChanged
    {
        /// <summary>
        /// Decides whether an employee passes this filter.
        /// </summary>
        bool IsDisplayable(EmployeeModel employee);

        /// <summary>
        /// 保持しているフィルター値の個数
        /// </summary>
        int CountOfFilter();

        /// <summary>
        /// フィルター値をクリアする。
        /// </summary>
        void ClearFilter();

        /// <summary>
        /// フィルター値を追加する。
        /// </summary>
        void AddFilter(object add);

        /// <summary>
        /// フィルター値を保持しているか判定する。
        /// </summary>
        bool Contains(object find);

        /// <summary>
        /// フィルター値を除去する。
        /// </summary>
        void RemoveFilter(object remove);
    }
}
