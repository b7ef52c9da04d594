/*
 * Sort keys for the print list. Name is 0 and the rest follow in declared order, so reordering the
 * members changes their numbers.
 */
namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    /// <summary>
    /// ソート区分
    /// </summary>
    public enum SortKind
    {
        Name = 0,
        Code,
        Department,
        WorkingStatus,
        RetirementDate,
        PaymentType,
        SimeGroup,
        LocalGovernment,
    }
}
