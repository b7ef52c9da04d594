/*
 * Moves withholding slip payment totals between the native year-end adjustment record and
 * PaymentSummaryData. It also exposes whole-container get and set calls that forward to Internal
 * methods and wrap exceptions in SystemException. FillPaymentSummaryData reads the salary, bonus,
 * previous-job, 現物 and 確定拠出年金 amounts as doubles, converts them to decimals, and copies the
 * manual-input flags through Convert.ToBoolean. FillYearEndAdjustmentTableData writes the same
 * fields back, decimal to double, with the flags assigned directly. The two methods mirror each
 * other field for field, so a field added to one must also be added to the other, or it is lost on
 * the round trip.
 */
using System;
using System.Collections.Generic;
using Obtato.Kyuyo.DataContract;

/// <summary>
/// 源泉徴収票印刷アダプター
/// </summary>
public static partial class PaymentSummaryAdapter
{
    /// <summary>
    /// 年調調整テーブルから支払金額を取得
    /// </summary>
    private static unsafe void FillPaymentSummaryData(PaymentSummaryData hPaymentSummaryData, YearEndAdjustmentTableData* refYEndTableData)
    {
        // 給与
        hPaymentSummaryData.Salary = new 支給情報();

        // 課税支給額合計
        Decimal hWorkDeciType = Convert.ToDecimal(refYEndTableData->N_KYUYO_KANSETSU);
        // Salary has just been replaced by a new 支給情報. Convert.ToDecimal(double) keeps at most 15
        // significant digits and throws OverflowException for NaN, infinity or values beyond the
        // decimal range; for example, 250000.0 becomes 250000m.
        hPaymentSummaryData.Salary.課税支給額合計 = hWorkDeciType;

        // 非課税支給額合計
        hWorkDeciType = Convert.ToDecimal(refYEndTableData->N_HIKAZEI_KYUYO);
        hPaymentSummaryData.Salary.非課税支給額合計 = hWorkDeciType;

        // 社会保険料合計
        hWorkDeciType = Convert.ToDecimal(refYEndTableData->N_KEISANGO_KYUYO);
        // 社会保険料合計 is read from N_KEISANGO_KYUYO, and FillYearEndAdjustmentTableData writes it back
        // to that same field.
        hPaymentSummaryData.Salary.社会保険料合計 = hWorkDeciType;

        // 源泉徴収額合計
        hWorkDeciType = Convert.ToDecimal(refYEndTableData->N_SHOTOKUZEI);
        hPaymentSummaryData.Salary.源泉徴収額合計 = hWorkDeciType;

        // 課税支給額合計は手入力
        hPaymentSummaryData.Salary.Is課税支給額合計は手入力 = Convert.ToBoolean(refYEndTableData->INPUT_KAZEI);

        // 非課税支給額合計は手入力
        hPaymentSummaryData.Salary.Is非課税支給額合計は手入力 = Convert.ToBoolean(refYEndTableData->INPUT_HIKAZEI);

        // 社会保険料合計は手入力
        hPaymentSummaryData.Salary.Is社会保険料合計は手入力 = Convert.ToBoolean(refYEndTableData->INPUT_SHAHO);

        // 源泉徴収額合計は手入力
        hPaymentSummaryData.Salary.Is源泉徴収額合計は手入力 = Convert.ToBoolean(refYEndTableData->INPUT_ZEIGAKU);

        // 賞与
        hPaymentSummaryData.Bonus = new 支給情報();

        // 課税支給額合計
        hWorkDeciType = Convert.ToDecimal(refYEndTableData->B_KYUYO_KANSETSU);
        // Bonus gets its own new 支給情報, filled from the B_ counterparts of the salary fields in the
        // same way.
        hPaymentSummaryData.Bonus.課税支給額合計 = hWorkDeciType;

        // 非課税支給額合計
        hWorkDeciType = Convert.ToDecimal(refYEndTableData->B_HIKAZEI_KYUYO);
        hPaymentSummaryData.Bonus.非課税支給額合計 = hWorkDeciType;

        // 社会保険料合計
        hWorkDeciType = Convert.ToDecimal(refYEndTableData->B_KEISANGO_KYUYO);
        hPaymentSummaryData.Bonus.社会保険料合計 = hWorkDeciType;

        // 源泉徴収額合計
        hWorkDeciType = Convert.ToDecimal(refYEndTableData->B_SHOTOKUZEI);
        hPaymentSummaryData.Bonus.源泉徴収額合計 = hWorkDeciType;

        // 課税支給額合計は手入力
        hPaymentSummaryData.Bonus.Is課税支給額合計は手入力 = Convert.ToBoolean(refYEndTableData->INPUT_B_KAZEI);

        // 非課税支給額合計は手入力
        hPaymentSummaryData.Bonus.Is非課税支給額合計は手入力 = Convert.ToBoolean(refYEndTableData->INPUT_B_HIKAZEI);

        // 社会保険料合計は手入力
        hPaymentSummaryData.Bonus.Is社会保険料合計は手入力 = Convert.ToBoolean(refYEndTableData->INPUT_B_SHAHO);

        // 源泉徴収額合計は手入力
        hPaymentSummaryData.Bonus.Is源泉徴収額合計は手入力 = Convert.ToBoolean(refYEndTableData->INPUT_B_ZEIGAKU);

        // 前職給与
        hPaymentSummaryData.PreviousJob = new ZenshokuInfoContainerData.PreviousJobInfoData();

        // 前職　支払金額
        hWorkDeciType = Convert.ToDecimal(refYEndTableData->N_ZEN_KYUYO_TOTAL);
        // PreviousJob holds amounts only; no manual-input flag is read for the three previous-job
        // totals.
        hPaymentSummaryData.PreviousJob.TotalPaymentAmount = hWorkDeciType;

        // 前職　社会保険料
        hWorkDeciType = Convert.ToDecimal(refYEndTableData->N_ZEN_SHAHO_TOTAL);
        hPaymentSummaryData.PreviousJob.TotalSocialInsAmount = hWorkDeciType;

        // 前職　源泉徴収額
        hWorkDeciType = Convert.ToDecimal(refYEndTableData->N_ZEN_SHOTOKUZEI);
        hPaymentSummaryData.PreviousJob.IncomeTax = hWorkDeciType;

        // 現物課税支給額合計
        hWorkDeciType = Convert.ToDecimal(refYEndTableData->N_GENBUTSU);
        // 現物課税支給額合計 and 確定拠出年金合計 sit on PaymentSummaryData itself, not on Salary or Bonus.
        hPaymentSummaryData.現物課税支給額合計 = hWorkDeciType;

        // 現物課税支給額合計は手入力
        hPaymentSummaryData.Is現物課税支給額合計は手入力 = Convert.ToBoolean(refYEndTableData->INPUT_GEN);

        // 確定拠出年金合計
        hWorkDeciType = Convert.ToDecimal(refYEndTableData->N_KAKU_KIYO_NENKIN);
        // A stored double such as 12345.6789 becomes 12345.6789m; a value with more than 15
        // significant digits is rounded by the conversion.
        hPaymentSummaryData.確定拠出年金合計 = hWorkDeciType;

        // 確定拠出年金合計は手入力
        hPaymentSummaryData.Is確定拠出年金合計は手入力 = Convert.ToBoolean(refYEndTableData->INPUT_KAKU_DECO);
    }

    /// <summary>
    /// 年調調整テーブルへ支払金額を設定
    /// </summary>
    private static unsafe void FillYearEndAdjustmentTableData(YearEndAdjustmentTableData* refYEndTableData, PaymentSummaryData hPaymentSummaryData)
    {
        // 課税支給額合計
        Decimal hWorkDeciType = hPaymentSummaryData.Salary.課税支給額合計;
        refYEndTableData->N_KYUYO_KANSETSU = Decimal.ToDouble(hWorkDeciType);

        // 非課税支給額合計
        hWorkDeciType = hPaymentSummaryData.Salary.非課税支給額合計;
        refYEndTableData->N_HIKAZEI_KYUYO = Decimal.ToDouble(hWorkDeciType);

        // 社会保険料合計
        hWorkDeciType = hPaymentSummaryData.Salary.社会保険料合計;
        refYEndTableData->N_KEISANGO_KYUYO = Decimal.ToDouble(hWorkDeciType);

        // 源泉徴収額合計
        hWorkDeciType = hPaymentSummaryData.Salary.源泉徴収額合計;
        refYEndTableData->N_SHOTOKUZEI = Decimal.ToDouble(hWorkDeciType);

        // 課税支給額合計は手入力
        refYEndTableData->INPUT_KAZEI = hPaymentSummaryData.Salary.Is課税支給額合計は手入力;

        // 非課税支給額合計は手入力
        refYEndTableData->INPUT_HIKAZEI = hPaymentSummaryData.Salary.Is非課税支給額合計は手入力;
        
        // 社会保険料合計は手入力
        refYEndTableData->INPUT_SHAHO = hPaymentSummaryData.Salary.Is社会保険料合計は手入力;
        
        // 源泉徴収額合計は手入力
        refYEndTableData->INPUT_ZEIGAKU = hPaymentSummaryData.Salary.Is源泉徴収額合計は手入力;

        // 課税支給額合計
        hWorkDeciType = hPaymentSummaryData.Bonus.課税支給額合計;
        // Bonus values go to the B_ fields, mirroring the read side.
        refYEndTableData->B_KYUYO_KANSETSU = Decimal.ToDouble(hWorkDeciType);

        // 非課税支給額合計
        hWorkDeciType = hPaymentSummaryData.Bonus.非課税支給額合計;
        refYEndTableData->B_HIKAZEI_KYUYO = Decimal.ToDouble(hWorkDeciType);

        // 社会保険料合計
        hWorkDeciType = hPaymentSummaryData.Bonus.社会保険料合計;
        refYEndTableData->B_KEISANGO_KYUYO = Decimal.ToDouble(hWorkDeciType);

        // 源泉徴収額合計
        hWorkDeciType = hPaymentSummaryData.Bonus.源泉徴収額合計;
        refYEndTableData->B_SHOTOKUZEI = Decimal.ToDouble(hWorkDeciType);

        // 課税支給額合計は手入力
        refYEndTableData->INPUT_B_KAZEI = hPaymentSummaryData.Bonus.Is課税支給額合計は手入力;

        // 非課税支給額合計は手入力
        refYEndTableData->INPUT_B_HIKAZEI = hPaymentSummaryData.Bonus.Is非課税支給額合計は手入力;

        // 社会保険料合計は手入力
        refYEndTableData->INPUT_B_SHAHO = hPaymentSummaryData.Bonus.Is社会保険料合計は手入力;

        // 源泉徴収額合計は手入力
        refYEndTableData->INPUT_B_ZEIGAKU = hPaymentSummaryData.Bonus.Is源泉徴収額合計は手入力;

        // 前職　支払金額
        hWorkDeciType = hPaymentSummaryData.PreviousJob.TotalPaymentAmount;
        // The previous-job totals are written without flags, matching the read side.
        refYEndTableData->N_ZEN_KYUYO_TOTAL = Decimal.ToDouble(hWorkDeciType);

        // 前職　社会保険料
        hWorkDeciType = hPaymentSummaryData.PreviousJob.TotalSocialInsAmount;
        refYEndTableData->N_ZEN_SHAHO_TOTAL = Decimal.ToDouble(hWorkDeciType);

        // 前職　源泉徴収額
        hWorkDeciType = hPaymentSummaryData.PreviousJob.IncomeTax;
        refYEndTableData->N_ZEN_SHOTOKUZEI = Decimal.ToDouble(hWorkDeciType);

        // 現物課税支給額合計
        hWorkDeciType = hPaymentSummaryData.現物課税支給額合計;
        // Written together with INPUT_GEN below, so a manually entered total keeps its flag when
        // it is saved.
        refYEndTableData->N_GENBUTSU = Decimal.ToDouble(hWorkDeciType);

        // 現物課税支給額合計は手入力
        refYEndTableData->INPUT_GEN = hPaymentSummaryData.Is現物課税支給額合計は手入力;

        // 確定拠出年金合計
        hWorkDeciType = hPaymentSummaryData.確定拠出年金合計;
        refYEndTableData->N_KAKU_KIYO_NENKIN = Decimal.ToDouble(hWorkDeciType);

        // 確定拠出年金合計は手入力
        refYEndTableData->INPUT_KAKU_DECO = hPaymentSummaryData.Is確定拠出年金合計は手入力;

    }

    /// <summary>
    /// 支払金額を取得
    /// </summary>
    public static PaymentSummaryContainerData GetPaymentSummaryContainerData(List<long> employeeIdList, int year)
    {
        try
        {
            return GetPaymentSummaryContainerDataInternal(employeeIdList, year);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }

    /// <summary>
    /// 支払金額を設定
    /// </summary>
    public static void SetPaymentSummaryContainerData(PaymentSummaryContainerData summaryContainer, int year)
    {
        try
        {
            // The container and year are forwarded as they are; any entry that reaches
            // FillYearEndAdjustmentTableData needs non-null Salary, Bonus and PreviousJob.
            SetPaymentSummaryContainerDataInternal(summaryContainer, year);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの書き込みに失敗", e);
        }
    }
}
