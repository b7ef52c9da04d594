using System;
using System.Collections.Generic;
using Obtato.Kyuyo.DataContract;

/// <summary>
/// 年調の税額計算アダプター
/// </summary>
public static partial class TaxCalculationAdapter
{
    /// <summary>
    /// 指定した従業員の年調計算を行う
    /// </summary>
    public static CalculateAnnualIncomeResult Calculate(List<long> employeeIDs)
    {
        try
        {
            return CalculateInternal(employeeIDs);
        }
        catch (Exception e)
        {
            throw new SystemException("年調計算に失敗", e);
        }
    }

    /// <summary>
    /// 差引課税給与所得金額から年税額を求める
    /// </summary>
    public static decimal CalculateNenzeiGaku(decimal 差引課税給与所得金額)
    {
        try
        {
            return CalculateNenzeiGakuInternal(差引課税給与所得金額);
        }
        catch (Exception e)
        {
            throw new SystemException("年税額の計算に失敗", e);
        }
    }

    /// <summary>
    /// 課税支給合計金額から給与所得控除後の金額を求める
    /// </summary>
    public static decimal CalculateKyuyoShotokuKojogoKingaku(decimal 課税支給合計金額)
    {
        try
        {
            return CalculateKyuyoShotokuKojogoKingakuInternal(課税支給合計金額);
        }
        catch (Exception e)
        {
            throw new SystemException("給与所得控除後の金額の計算に失敗", e);
        }
    }

    /// <summary>
    /// 従業員ごとの課税支給額を payAmountList に取得する
    /// </summary>
    /// <returns>取得できればtrue</returns>
    public static bool QueryTaxPayAmount(List<long> employeeIDs, List<decimal> payAmountList)
    {
        try
        {
            return QueryTaxPayAmountInternal(employeeIDs, payAmountList);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }
}
