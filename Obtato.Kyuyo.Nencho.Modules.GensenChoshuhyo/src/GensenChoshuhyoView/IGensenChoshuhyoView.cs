using Obtato.Kyuyo.Nencho.Modules.Employee.View;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.GensenChoshuhyoView
{
    /// <summary>
    /// 源泉徴収票画面の View のインターフェースです。
    /// </summary>
    public interface IGensenChoshuhyoView
    {
        /// <summary>
        /// 従業員検索の View を取得します
        /// </summary>
        IEmployeeSortFilterBarView GetEmployeeSortFilterBarView();
    }
}
