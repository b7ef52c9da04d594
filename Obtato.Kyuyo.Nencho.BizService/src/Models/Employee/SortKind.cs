/*
 * Lists the employee sort orders, each numbered explicitly from 0 to 8.
 */
namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee
{
    /// <summary>
    /// 並べ替え種別
    /// </summary>
    public enum SortKind
    {
        従業員名 = 0,
        従業員コード = 1,
        所属部門 = 2,
        就業状況 = 3,
        支給形態 = 4,
        締切日グループ = 5,
        入社年月日 = 6,
        退職年月日 = 7,
        報告書提出先 = 8,
    }
}
