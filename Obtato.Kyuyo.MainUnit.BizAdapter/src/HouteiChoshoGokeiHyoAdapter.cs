/*
 * Converts the native withholding-total record `_WithHoldingTotalRec`, reached through a pointer,
 * to and from the contract objects of `HouteiChoshoGokeiHyoContainerData`. Each Fill method reads
 * one form's section of the record into its contract type, turning double amounts into decimal and
 * the 摘要 char buffer into a string. Each Update method writes the same fields back, turning
 * decimal into double and copying 摘要 into the buffer. The public methods hand off to Internal
 * methods and rethrow any exception as `SystemException` with a Japanese message, keeping the
 * original as `InnerException`.
 */
using System;
using Obtato.Kyuyo.DataContract;
using System.Collections.Generic;

public static unsafe partial class HouteiChoshoGokeiHyoAdapter
{
    /// <summary>
    /// Fills the header part: the submission kind from fYYOT and one submission-media value for
    /// each of the six forms.
    /// </summary>
    private static void FillZenpan(
        HouteiChoshoGokeiHyoContainerData.全般Type to,
        _WithHoldingTotalRec* from)
    {
        // Maps fYYOT as 0 → 原本, 1 → 追加, 2 → 訂正 and 3 → 無効. Any other value, for example 7 or a
        // negative code, falls to default and is also read as 原本, so an unknown code is never
        // rejected here.
        switch (from->fYYOT)
        {
            case 0:
                to.調書の提出区分 = HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.原本;
                break;
            case 1:
                to.調書の提出区分 = HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.追加;
                break;
            case 2:
                to.調書の提出区分 = HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.訂正;
                break;
            case 3:
                to.調書の提出区分 = HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.無効;
                break;
            default:
                to.調書の提出区分 = HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.原本;
                break;
        }
        
        // The six media flags each go through the same `Module1.ConvertSubmitMedia` call, one per
        // form (給与, 退職, 報酬, 使用, 譲受, 斡旋). None of these assignments reads another, so their order
        // does not matter.
        to.提出媒体_給与 = Module1.ConvertSubmitMedia(from->fMD_YNF);
        
        to.提出媒体_退職 = Module1.ConvertSubmitMedia(from->fMD_TSF);
        
        to.提出媒体_報酬 = Module1.ConvertSubmitMedia(from->fMD_HSF);
        
        to.提出媒体_使用 = Module1.ConvertSubmitMedia(from->fMD_HOF);
        
        to.提出媒体_譲受 = Module1.ConvertSubmitMedia(from->fMD_WOF);
        
        to.提出媒体_斡旋 = Module1.ConvertSubmitMedia(from->fMD_WTF);
        return;
    }
    
    
    private static void FillGensenChoshuhyoGokeihyo(
        HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type to,
        _WithHoldingTotalRec* from)
    {
        // Head counts are assigned as they stand, while every money field is cast from the
        // record's double to decimal. A NaN or a value outside decimal's range would make that
        // cast throw `OverflowException`.
        to.俸給_給与_賞与等の総額_人員 = from->鑑賞人GK;
        
        to.俸給_給与_賞与等の総額_源泉徴収税額のない者 = from->鑑賞人G0;
        
        to.俸給_給与_賞与等の総額_支払金額 = (decimal)from->鑑賞GK;
        
        to.俸給_給与_賞与等の総額_源泉徴収税額 = (decimal)from->鑑賞GS;
        
        to.丙欄適用の日雇労働者の賃金_支払金額 = (decimal)from->日雇GK;
        
        to.丙欄適用の日雇労働者の賃金_源泉徴収税額 = (decimal)from->日雇GS;
        
        to.源泉徴収票を提出するもの_人員 = from->支払い人GK;
        
        to.源泉徴収票を提出するもの_支払金額 = (decimal)from->支払い金GK;
        
        to.源泉徴収票を提出するもの_源泉徴収税額 = (decimal)from->支払い金GS;
        
        to.災害減免法により徴収猶予したもの_人員 = from->支払い人CG;
        
        to.災害減免法により徴収猶予したもの_猶予税額 = (decimal)from->支払い金CG;
        // `new string` over the record's 摘要 pointer reads up to the first null character, so the
        // buffer needs a terminator within its bounds. A buffer starting with null gives an empty
        // string.
        to.摘要 = new string(from->摘要);
        return;
    }
    
    
    /// <summary>
    /// Same pattern as the 給与 section, for the retirement form: three totals, three figures for
    /// slips actually submitted, then 摘要.
    /// </summary>
    private static void FillTaishokuGensenChoshuhyoGokeihyo(
        HouteiChoshoGokeiHyoContainerData.退職所得の源泉徴収票合計表Type to,
        _WithHoldingTotalRec* from)
    {
        to.退職手当等の総額_人員 = from->鑑賞人TK;
        
        to.退職手当等の総額_支払金額 = (decimal)from->鑑賞TK;
        
        to.退職手当等の総額_源泉徴収税額 = (decimal)from->鑑賞TS;
        
        to.源泉徴収票を提出するもの_人員 = from->支払い人TK;
        
        to.源泉徴収票を提出するもの_支払金額 = (decimal)from->支払い金TK;
        
        to.源泉徴収票を提出するもの_源泉徴収税額 = (decimal)from->支払い金TS;
        to.摘要 = new string(from->摘要);
        return;
    }
    
    
    /// <summary>
    /// Copies the eight categories, １号 through ８号, each as an individual head count, a
    /// non-individual head count, an amount and a tax. Record fields ending in 0 hold the amount
    /// and those ending in 1 the tax, and the counters named 支払い人_ hold the 個人以外 count.
    /// </summary>
    private static void FillHoushuShiharaiChoshoGokeihyo(
        HouteiChoshoGokeiHyoContainerData.報酬_料金_契約金及び賞金の支払調書合計表Type to,
        _WithHoldingTotalRec* from)
    {
        to.原稿料_講演料等の報酬又は料金_１号該当_人員_個人 = from->支払い人HK;
        
        to.原稿料_講演料等の報酬又は料金_１号該当_人員_個人以外 = from->支払い人_HK;
        
        to.原稿料_講演料等の報酬又は料金_１号該当_支払金額 = (decimal)from->支払い金HK0;
        
        to.原稿料_講演料等の報酬又は料金_１号該当_源泉徴収税額 = (decimal)from->支払い金HK1;
        
        to.弁護士_税理士等の報酬又は料金_２号該当_人員_個人 = from->支払い人BG;
        
        to.弁護士_税理士等の報酬又は料金_２号該当_人員_個人以外 = from->支払い人_BG;
        
        to.弁護士_税理士等の報酬又は料金_２号該当_支払金額 = (decimal)from->支払い金BG0;
        
        to.弁護士_税理士等の報酬又は料金_２号該当_源泉徴収税額 = (decimal)from->支払い金BG1;
        
        to.診療報酬_３号該当_人員_個人 = from->支払い人SG;
        
        to.診療報酬_３号該当_人員_個人以外 = from->支払い人_SG;
        
        to.診療報酬_３号該当_支払金額 = (decimal)from->支払い金SG0;
        
        to.診療報酬_３号該当_源泉徴収税額 = (decimal)from->支払い金SG1;
        
        to.職業野球選手_騎手_外交員等の報酬又は料金_４号該当_人員_個人 = from->支払い人YG;
        
        to.職業野球選手_騎手_外交員等の報酬又は料金_４号該当_人員_個人以外 = from->支払い人_YG;
        
        to.職業野球選手_騎手_外交員等の報酬又は料金_４号該当_支払金額 = (decimal)from->支払い金YG0;
        
        to.職業野球選手_騎手_外交員等の報酬又は料金_４号該当_源泉徴収税額 = (decimal)from->支払い金YG1;
        
        to.芸能等に係る出演_演出等の報酬又は料金_５号該当_人員_個人 = from->支払い人HH;
        
        to.芸能等に係る出演_演出等の報酬又は料金_５号該当_人員_個人以外 = from->支払い人_HH;
        
        to.芸能等に係る出演_演出等の報酬又は料金_５号該当_支払金額 = (decimal)from->支払い金HH0;
        
        to.芸能等に係る出演_演出等の報酬又は料金_５号該当_源泉徴収税額 = (decimal)from->支払い金HH1;
        
        to.ホステス等の報酬又は料金_６号該当_人員_個人 = from->支払い人HT;
        
        to.ホステス等の報酬又は料金_６号該当_人員_個人以外 = from->支払い人_HT;
        
        to.ホステス等の報酬又は料金_６号該当_支払金額 = (decimal)from->支払い金HT0;
        
        to.ホステス等の報酬又は料金_６号該当_源泉徴収税額 = (decimal)from->支払い金HT1;
        
        to.契約金_７号該当_人員_個人 = from->支払い人KY;
        
        to.契約金_７号該当_人員_個人以外 = from->支払い人_KY;
        
        to.契約金_７号該当_支払金額 = (decimal)from->支払い金KY0;
        
        to.契約金_７号該当_源泉徴収税額 = (decimal)from->支払い金KY1;
        
        to.賞金_８号該当_人員_個人 = from->支払い人SY;
        
        to.賞金_８号該当_人員_個人以外 = from->支払い人_SY;
        
        to.賞金_８号該当_支払金額 = (decimal)from->支払い金SY0;
        
        to.賞金_８号該当_源泉徴収税額 = (decimal)from->支払い金SY1;
        
        // The 計 totals carry only the two head counts, with no amount or tax. They are copied from
        // the record rather than summed from the eight categories above, so they agree with those
        // categories only if the record already does.
        to.計_人員_個人 = from->支払い人KS;
        
        to.計_人員_個人以外 = from->支払い人_KS;
        
        to.支払調書を提出するもの_人員_個人 = from->支払い人TS;
        
        to.支払調書を提出するもの_人員_個人以外 = from->支払い人_TS;
        
        to.支払調書を提出するもの_支払金額 = (decimal)from->支払い金TS0;
        
        to.支払調書を提出するもの_源泉徴収税額 = (decimal)from->支払い金TS1;
        
        // For the 第174条第10号 line the contract field is a 件数 rather than a 人員, filled from the
        // 支払い人TR counter.
        to.所得税法第174条第10号に規定する内国法人に対する賞金_件数 = from->支払い人TR;
        
        to.所得税法第174条第10号に規定する内国法人に対する賞金_支払金額 = (decimal)from->支払い金TR0;
        
        to.所得税法第174条第10号に規定する内国法人に対する賞金_源泉徴収税額 = (decimal)from->支払い金TR1;
        
        to.災害減免法により徴収猶予したもの_人員 = from->支払い人KG;
        
        to.災害減免法により徴収猶予したもの_猶予税額 = (decimal)from->支払い金KG;
        to.摘要 = new string(from->摘要);
        return;
    }
    
    
    /// <summary>
    /// This method and the two after it share one shape: a total head count and amount, then the
    /// head count and amount of those whose slips are submitted. These forms carry no tax field.
    /// </summary>
    private static void FillFudosanShiyouryouShiharaiChoshoGokeihyo(
        HouteiChoshoGokeiHyoContainerData.不動産の使用料等の支払調書合計表Type to,
        _WithHoldingTotalRec* from)
    {
        to.使用料等の総額_人員 = from->鑑賞人FK;
        
        to.使用料等の総額_支払金額 = (decimal)from->鑑賞FK;
        
        to.支払調書を提出するもの_人員 = from->支払い人FK;
        
        to.支払調書を提出するもの_支払金額 = (decimal)from->支払い金FK;
        to.摘要 = new string(from->摘要);
        return;
    }
    
    
    private static void FillFudosanYuzuriukeTaikaShiharaiChoshoGokeihyo(
        HouteiChoshoGokeiHyoContainerData.不動産等の譲受けの対価の支払調書合計表Type to,
        _WithHoldingTotalRec* from)
    {
        to.譲受けの対価の総額_人員 = from->鑑賞人WK;
        
        to.譲受けの対価の総額_支払金額 = (decimal)from->鑑賞WK;
        
        to.支払調書を提出するもの_人員 = from->支払い人WK;
        
        to.支払調書を提出するもの_支払金額 = (decimal)from->支払い金WK;
        to.摘要 = new string(from->摘要);
        return;
    }
    
    
    private static void FillFudosanBaibaiTesuryouShiharaiChoshoGokeihyo(
        HouteiChoshoGokeiHyoContainerData.不動産等の売買又は貸付けのあっせん手数料の支払調書合計表Type to,
        _WithHoldingTotalRec* from)
    {
        to.あっせん手数料の総額_人員 = from->鑑賞人TE;
        
        to.あっせん手数料の総額_支払金額 = (decimal)from->鑑賞TE;
        
        to.支払調書を提出するもの_人員 = from->支払い人TE;
        
        to.支払調書を提出するもの_支払金額 = (decimal)from->支払い金TE;
        to.摘要 = new string(from->摘要);
        return;
    }
    
    
    /// <summary>
    /// Always replaces 集計対象従業員IDs with a new list, then copies empIdArrayLength entries from the
    /// native array, widening each uint to Int64. A null pointer, or a length of zero or less,
    /// leaves the list empty rather than null. For example, a length of 3 adds empIdArray[0], [1]
    /// and [2] in that order. The pointer reads are unchecked, so the array must hold at least
    /// empIdArrayLength elements.
    /// </summary>
    private static void FillGensenChoshuhyoGokeihyoEmpIdArray(
        HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type to,
        uint* empIdArray,
        int empIdArrayLength)
    {
        to.集計対象従業員IDs = new List<System.Int64>();
        
        if (empIdArray != (uint *)(0x0))
        {
            int i = 0;
            
            if (0 < empIdArrayLength)
            {
                do
                {
                    to.集計対象従業員IDs.Add(empIdArray[i]);
                    
                    int cse0;
                    cse0 = i + 1;
                    i = cse0;
                }
                while (i < empIdArrayLength);
            }
        }
        
        return;
    }
    
    
    /// <summary>
    /// Reverse of `FillGensenChoshuhyoGokeihyo`: writes every field of the contract object back
    /// into the record. Counts are cast to int, and amounts go from decimal to double, which never
    /// throws but can lose digits beyond double's precision.
    /// </summary>
    private static void UpdateGensenChoshuhyoGokeihyo(
        _WithHoldingTotalRec* to,
        HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type from)
    {
        to->鑑賞人GK = (int)from.俸給_給与_賞与等の総額_人員;
        to->鑑賞人G0 = (int)from.俸給_給与_賞与等の総額_源泉徴収税額のない者;
        
        to->鑑賞GK = (double)from.俸給_給与_賞与等の総額_支払金額;
        
        to->鑑賞GS = (double)from.俸給_給与_賞与等の総額_源泉徴収税額;
        
        to->日雇GK = (double)from.丙欄適用の日雇労働者の賃金_支払金額;
        
        to->日雇GS = (double)from.丙欄適用の日雇労働者の賃金_源泉徴収税額;
        
        to->支払い人GK = (int)from.源泉徴収票を提出するもの_人員;
        
        to->支払い金GK = (double)from.源泉徴収票を提出するもの_支払金額;
        
        to->支払い金GS = (double)from.源泉徴収票を提出するもの_源泉徴収税額;
        
        to->支払い人CG = (int)from.災害減免法により徴収猶予したもの_人員;
        
        to->支払い金CG = (double)from.災害減免法により徴収猶予したもの_猶予税額;
        
        // 摘要 is written through `BizAdapterUtil.CopyStringToChar` with 131 as its length argument,
        // the same value every Update method here passes.
        BizAdapterUtil.CopyStringToChar(to->摘要, 131, from.摘要);
        return;
    }
    
    
    /// <summary>
    /// Writes the retirement section back, with the same conversions and the same 摘要 copy as the 給与
    /// update.
    /// </summary>
    private static void UpdateTaishokuGensenChoshuhyoGokeihyo(
        _WithHoldingTotalRec* to,
        HouteiChoshoGokeiHyoContainerData.退職所得の源泉徴収票合計表Type from)
    {
        to->鑑賞人TK = (int)from.退職手当等の総額_人員;
        
        to->鑑賞TK = (double)from.退職手当等の総額_支払金額;
        
        to->鑑賞TS = (double)from.退職手当等の総額_源泉徴収税額;
        
        to->支払い人TK = (int)from.源泉徴収票を提出するもの_人員;
        
        to->支払い金TK = (double)from.源泉徴収票を提出するもの_支払金額;
        
        to->支払い金TS = (double)from.源泉徴収票を提出するもの_源泉徴収税額;
        
        BizAdapterUtil.CopyStringToChar(to->摘要, 131, from.摘要);
        return;
    }
    
    
    /// <summary>
    /// Writes back all eight categories, the 計 counts, the submitted totals, the 第174条第10号 line and
    /// the 災害減免法 line. It uses the same field pairing as `FillHoushuShiharaiChoshoGokeihyo`, so
    /// each contract value goes to the record field it was read from.
    /// </summary>
    private static void UpdateHoushuShiharaiChoshoGokeihyo(
        _WithHoldingTotalRec* to,
        HouteiChoshoGokeiHyoContainerData.報酬_料金_契約金及び賞金の支払調書合計表Type from)
    {
        to->支払い人HK = (int)from.原稿料_講演料等の報酬又は料金_１号該当_人員_個人;
        
        to->支払い人_HK = (int)from.原稿料_講演料等の報酬又は料金_１号該当_人員_個人以外;
        
        to->支払い金HK0 = (double)from.原稿料_講演料等の報酬又は料金_１号該当_支払金額;
        
        to->支払い金HK1 = (double)from.原稿料_講演料等の報酬又は料金_１号該当_源泉徴収税額;
        
        to->支払い人BG = (int)from.弁護士_税理士等の報酬又は料金_２号該当_人員_個人;
        
        to->支払い人_BG = (int)from.弁護士_税理士等の報酬又は料金_２号該当_人員_個人以外;
        
        to->支払い金BG0 = (double)from.弁護士_税理士等の報酬又は料金_２号該当_支払金額;
        
        to->支払い金BG1 = (double)from.弁護士_税理士等の報酬又は料金_２号該当_源泉徴収税額;
        
        to->支払い人SG = (int)from.診療報酬_３号該当_人員_個人;
        
        to->支払い人_SG = (int)from.診療報酬_３号該当_人員_個人以外;
        
        to->支払い金SG0 = (double)from.診療報酬_３号該当_支払金額;
        
        to->支払い金SG1 = (double)from.診療報酬_３号該当_源泉徴収税額;
        
        to->支払い人YG = (int)from.職業野球選手_騎手_外交員等の報酬又は料金_４号該当_人員_個人;
        
        to->支払い人_YG = (int)from.職業野球選手_騎手_外交員等の報酬又は料金_４号該当_人員_個人以外;
        
        to->支払い金YG0 = (double)from.職業野球選手_騎手_外交員等の報酬又は料金_４号該当_支払金額;
        
        to->支払い金YG1 = (double)from.職業野球選手_騎手_外交員等の報酬又は料金_４号該当_源泉徴収税額;
        
        to->支払い人HH = (int)from.芸能等に係る出演_演出等の報酬又は料金_５号該当_人員_個人;
        
        to->支払い人_HH = (int)from.芸能等に係る出演_演出等の報酬又は料金_５号該当_人員_個人以外;
        
        to->支払い金HH0 = (double)from.芸能等に係る出演_演出等の報酬又は料金_５号該当_支払金額;
        
        to->支払い金HH1 = (double)from.芸能等に係る出演_演出等の報酬又は料金_５号該当_源泉徴収税額;
        
        to->支払い人HT = (int)from.ホステス等の報酬又は料金_６号該当_人員_個人;
        
        to->支払い人_HT = (int)from.ホステス等の報酬又は料金_６号該当_人員_個人以外;
        
        to->支払い金HT0 = (double)from.ホステス等の報酬又は料金_６号該当_支払金額;
        
        to->支払い金HT1 = (double)from.ホステス等の報酬又は料金_６号該当_源泉徴収税額;
        
        to->支払い人KY = (int)from.契約金_７号該当_人員_個人;
        
        to->支払い人_KY = (int)from.契約金_７号該当_人員_個人以外;
        
        to->支払い金KY0 = (double)from.契約金_７号該当_支払金額;
        
        to->支払い金KY1 = (double)from.契約金_７号該当_源泉徴収税額;
        
        to->支払い人SY = (int)from.賞金_８号該当_人員_個人;
        
        to->支払い人_SY = (int)from.賞金_８号該当_人員_個人以外;
        
        to->支払い金SY0 = (double)from.賞金_８号該当_支払金額;
        
        to->支払い金SY1 = (double)from.賞金_８号該当_源泉徴収税額;
        
        to->支払い人KS = (int)from.計_人員_個人;
        
        to->支払い人_KS = (int)from.計_人員_個人以外;
        
        to->支払い人TS = (int)from.支払調書を提出するもの_人員_個人;
        
        to->支払い人_TS = (int)from.支払調書を提出するもの_人員_個人以外;
        
        to->支払い金TS0 = (double)from.支払調書を提出するもの_支払金額;
        
        to->支払い金TS1 = (double)from.支払調書を提出するもの_源泉徴収税額;
        
        to->支払い人TR = (int)from.所得税法第174条第10号に規定する内国法人に対する賞金_件数;
        
        to->支払い金TR0 = (double)from.所得税法第174条第10号に規定する内国法人に対する賞金_支払金額;
        
        to->支払い金TR1 = (double)from.所得税法第174条第10号に規定する内国法人に対する賞金_源泉徴収税額;
        
        to->支払い人KG = (int)from.災害減免法により徴収猶予したもの_人員;
        
        to->支払い金KG = (double)from.災害減免法により徴収猶予したもの_猶予税額;
        
        BizAdapterUtil.CopyStringToChar(to->摘要, 131, from.摘要);
        return;
    }
    
    
    /// <summary>
    /// This method and the next two write back their real-estate form's four count and amount
    /// fields plus 摘要.
    /// </summary>
    private static void UpdateFudosanShiyouryouShiharaiChoshoGokeihyo(
        _WithHoldingTotalRec* to,
        HouteiChoshoGokeiHyoContainerData.不動産の使用料等の支払調書合計表Type from)
    {
        to->鑑賞人FK = (int)from.使用料等の総額_人員;
        
        to->鑑賞FK = (double)from.使用料等の総額_支払金額;
        
        to->支払い人FK = (int)from.支払調書を提出するもの_人員;
        
        to->支払い金FK = (double)from.支払調書を提出するもの_支払金額;
        
        BizAdapterUtil.CopyStringToChar(to->摘要, 131, from.摘要);
        return;
    }
    
    
    private static void UpdateFudosanYuzuriukeTaikaShiharaiChoshoGokeihyo(
        _WithHoldingTotalRec* to,
        HouteiChoshoGokeiHyoContainerData.不動産等の譲受けの対価の支払調書合計表Type from)
    {
        to->鑑賞人WK = (int)from.譲受けの対価の総額_人員;
        
        to->鑑賞WK = (double)from.譲受けの対価の総額_支払金額;
        
        to->支払い人WK = (int)from.支払調書を提出するもの_人員;
        
        to->支払い金WK = (double)from.支払調書を提出するもの_支払金額;
        
        BizAdapterUtil.CopyStringToChar(to->摘要, 131, from.摘要);
        return;
    }
    
    
    private static void UpdateFudosanBaibaiTesuryouShiharaiChoshoGokeihyo(
        _WithHoldingTotalRec* to,
        HouteiChoshoGokeiHyoContainerData.不動産等の売買又は貸付けのあっせん手数料の支払調書合計表Type from)
    {
        to->鑑賞人TE = (int)from.あっせん手数料の総額_人員;
        
        to->鑑賞TE = (double)from.あっせん手数料の総額_支払金額;
        
        to->支払い人TE = (int)from.支払調書を提出するもの_人員;
        
        to->支払い金TE = (double)from.支払調書を提出するもの_支払金額;
        
        BizAdapterUtil.CopyStringToChar(to->摘要, 131, from.摘要);
        return;
    }

    /// <summary>
    /// 給与所得の源泉徴収票合計表を集計する
    /// </summary>
    public static HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type CalculateGensenChoshuhyoGokeihyo()
    {
        // Any failure in the internal tally is rethrown as `SystemException` with the original
        // exception inside. Callers therefore see one exception type whatever went wrong.
        try
        {
            return CalculateGensenChoshuhyoGokeihyoInternal();
        }
        catch (Exception e)
        {
            throw new SystemException("源泉徴収票合計表の集計に失敗", e);
        }
    }

    /// <summary>
    /// Reading wraps failures the same way, under the message DBの読み込みに失敗.
    /// </summary>
    public static HouteiChoshoGokeiHyoContainerData GetHouteiChoshoGokeiHyoContainerData()
    {
        try
        {
            return GetHouteiChoshoGokeiHyoContainerDataInternal();
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }

    /// <summary>
    /// Writing wraps failures under DBの書き込みに失敗. The container is passed through unchanged.
    /// </summary>
    public static void SetHouteiChoshoGokeiHyoContainerData(HouteiChoshoGokeiHyoContainerData containerData)
    {
        try
        {
            SetHouteiChoshoGokeiHyoContainerDataInternal(containerData);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの書き込みに失敗", e);
        }
    }

    /// <summary>
    /// Reading the 内訳 container uses the same read-failure wrapping as
    /// `GetHouteiChoshoGokeiHyoContainerData`.
    /// </summary>
    public static HouteiChoshoGokeiHyoUchiwakeContainerData GetHouteiChoshoGokeiHyoUchiwakeContainerData()
    {
        try
        {
            return GetHouteiChoshoGokeiHyoUchiwakeContainerDataInternal();
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }
}
