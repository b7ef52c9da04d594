namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    /// <summary>
    /// 変更のあったデータの種類
    /// </summary>
    public enum DataKind
    {
        /// <summary>
        /// Values may be stored or exchanged as numbers, so the existing assignments must stay as
        /// they are.
        /// </summary>
        Unknown = 0,
        CompanyInfo = 1,
        Department = 2,
        Dependants = 3,
        Employee = 4,
        Finance = 5,
        LaborIns = 6,
        LocalGovernment = 7,
        NenchoInfo = 8,
        Payitem = 9,
        PaymentCloseDate = 10,
        PaymentRule = 11,
        Paytable = 12,
        Payvacation = 13,
        Progress = 14,
        SocIns = 15,
        Unitprice = 16,
        Workday = 17,
        Mynumber = 18,
        User = 19,
        // The withholding-slip settings (submission flag, remarks) saved by the withholding-slip
        // module (part 038); no number of the payroll program's side.
        GENSENCHOSHUHYO = 20,
        // The statutory report totals saved by the statutory report totals module (part 059).
        GensenChoshuhyoGokeihyo = 21,
    }
}
