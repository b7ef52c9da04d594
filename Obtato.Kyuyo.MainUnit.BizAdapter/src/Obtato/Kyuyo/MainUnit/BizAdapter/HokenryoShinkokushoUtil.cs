/*
 * Maps the insurance-premium deduction enums to integer codes and back; using static imports the
 * nested types of LifeInsuranceDeductInfoData so they can be named directly. The three insurance
 * categories share one scheme (None 0, Old 1, New 2), and the social insurance type uses 0 and 1.
 * Each forward method and its reverse agree on these codes. Out-of-range input never throws: enum
 * values outside the listed members are written as 0, and unknown codes read back as None or
 * UcODRateNoneApply.
 */
using static Obtato.Kyuyo.DataContract.HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData;

namespace Obtato.Kyuyo.MainUnit.BizAdapter
{
    /// <summary>
    /// 保険料控除申告書データコンテナ変換
    /// </summary>
    public static class HokenryoShinkokushoUtil
    {
        #region 型変換

        /// <summary>
        /// long型変換
        /// </summary>
        /// <param name="lType">変換元</param>
        /// <returns>変換後</returns>
        public static int CnvToLong(個人年金保険料区分 lType)
        {
            // The result is an int: None gives 0, Old gives 1, New gives 2, and anything else
            // gives 0, which CnvToPensionInsuranceType reads back as None.
            switch (lType)
            {
                case 個人年金保険料区分.None:
                    return 0;

                case 個人年金保険料区分.Old:
                    return 1;

                case 個人年金保険料区分.New:
                    return 2;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// long型変換
        /// </summary>
        /// <param name="lType">変換元</param>
        /// <returns>変換後</returns>
        public static int CnvToLong(一般生命保険料区分 lType)
        {
            // Uses the same 0/1/2 scheme as the pension overload; CnvToGeneralInsuranceType
            // reverses it.
            switch (lType)
            {
                case 一般生命保険料区分.None:
                    return 0;

                case 一般生命保険料区分.Old:
                    return 1;

                case 一般生命保険料区分.New:
                    return 2;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// long型変換
        /// </summary>
        /// <param name="lType">変換元</param>
        /// <returns>変換後</returns>
        public static int CnvToLong(LongTermAccidentInsuranceType lType)
        {
            // Uses the same scheme again, and CnvToLongTermAccidentInsuranceType reverses it, so
            // for example New → 2 → New.
            switch (lType)
            {
                case LongTermAccidentInsuranceType.None:
                    return 0;

                case LongTermAccidentInsuranceType.Old:
                    return 1;

                case LongTermAccidentInsuranceType.New:
                    return 2;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// long型変換
        /// </summary>
        /// <param name="lType">変換元</param>
        /// <returns>変換後</returns>
        public static int CnvToLong(SocialInsuranceType lType)
        {
            // There are only two codes here: UcODRateNoneApply is 0 and UcODRateApply is 1. Any
            // other value gives 0, which reads back as UcODRateNoneApply.
            switch (lType)
            {
                case SocialInsuranceType.UcODRateNoneApply:
                    return 0;

                case SocialInsuranceType.UcODRateApply:
                    return 1;

                default:
                    return 0;
            }
        }

        #endregion

        /// <summary>
        /// 型変換
        /// </summary>
        /// <param name="lType">変換元</param>
        /// <returns>変換後</returns>
        public static SocialInsuranceType CnvToSocialInsuranceType(int lType)
        {
            // Only code 1 gives UcODRateApply; 0, 2 and negative codes all give UcODRateNoneApply.
            switch (lType)
            {
                case 0:
                    return SocialInsuranceType.UcODRateNoneApply;
                case 1:
                    return SocialInsuranceType.UcODRateApply;
                default:
                    return SocialInsuranceType.UcODRateNoneApply;
            }
        }

        /// <summary>
        /// 型変換
        /// </summary>
        /// <param name="lType">変換元</param>
        /// <returns>変換後</returns>
        public static LongTermAccidentInsuranceType CnvToLongTermAccidentInsuranceType(int lType)
        {
            // Codes 0, 1 and 2 give None, Old and New; any other code, such as 3 or -1, gives
            // None.
            switch (lType)
            {
                case 0:
                    return LongTermAccidentInsuranceType.None;

                case 1:
                    return LongTermAccidentInsuranceType.Old;

                case 2:
                    return LongTermAccidentInsuranceType.New;

                default:
                    return LongTermAccidentInsuranceType.None;
            }
        }

        /// <summary>
        /// 型変換
        /// </summary>
        /// <param name="lType">変換元</param>
        /// <returns>変換後</returns>
        public static 一般生命保険料区分 CnvToGeneralInsuranceType(int lType)
        {
            // Uses the same table for the general life insurance category, reversing the 一般生命保険料区分
            // overload of CnvToLong.
            switch (lType)
            {
                case 0:
                    return 一般生命保険料区分.None;

                case 1:
                    return 一般生命保険料区分.Old;

                case 2:
                    return 一般生命保険料区分.New;

                default:
                    return 一般生命保険料区分.None;
            }
        }

        /// <summary>
        /// 型変換
        /// </summary>
        /// <param name="lType">変換元</param>
        /// <returns>変換後</returns>
        public static 個人年金保険料区分 CnvToPensionInsuranceType(int lType)
        {
            // Uses the same table for the personal pension category, reversing the 個人年金保険料区分
            // overload of CnvToLong.
            switch (lType)
            {
                case 0:
                    return 個人年金保険料区分.None;

                case 1:
                    return 個人年金保険料区分.Old;

                case 2:
                    return 個人年金保険料区分.New;

                default:
                    return 個人年金保険料区分.None;
            }
        }

    }
}
