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
            // The name says long, but the result is int. Codes are 0 none, 1 old, 2 new, and the
            // same coding is used by the three overloads that follow; unknown values give 0.
            switch (lType)
            {
                case 個人年金保険料区分.該当しない:
                    return 0;

                case 個人年金保険料区分.旧個人年金保険料:
                    return 1;

                case 個人年金保険料区分.新個人年金保険料:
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
            switch (lType)
            {
                case 一般生命保険料区分.該当しない:
                    return 0;

                case 一般生命保険料区分.旧一般生命保険料:
                    return 1;

                case 一般生命保険料区分.新一般生命保険料:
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
            switch (lType)
            {
                case LongTermAccidentInsuranceType.該当しない:
                    return 0;

                case LongTermAccidentInsuranceType.旧長期損害保険料:
                    return 1;

                case LongTermAccidentInsuranceType.新長期損害保険料:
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
            // This one has only two codes, 0 and 1; any other value gives 0.
            switch (lType)
            {
                case SocialInsuranceType.該当しない:
                    return 0;

                case SocialInsuranceType.IS社会保険_小規模共済:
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
            // Inverse of CnvToLong(SocialInsuranceType); any code other than 1 reads as 該当しない.
            switch (lType)
            {
                case 0:
                    return SocialInsuranceType.該当しない;
                case 1:
                    return SocialInsuranceType.IS社会保険_小規模共済;
                default:
                    return SocialInsuranceType.該当しない;
            }
        }

        /// <summary>
        /// 型変換
        /// </summary>
        /// <param name="lType">変換元</param>
        /// <returns>変換後</returns>
        public static LongTermAccidentInsuranceType CnvToLongTermAccidentInsuranceType(int lType)
        {
            // Inverse of CnvToLong(LongTermAccidentInsuranceType); codes outside 0 to 2 read as
            // 該当しない.
            switch (lType)
            {
                case 0:
                    return LongTermAccidentInsuranceType.該当しない;

                case 1:
                    return LongTermAccidentInsuranceType.旧長期損害保険料;

                case 2:
                    return LongTermAccidentInsuranceType.新長期損害保険料;

                default:
                    return LongTermAccidentInsuranceType.該当しない;
            }
        }

        /// <summary>
        /// 型変換
        /// </summary>
        /// <param name="lType">変換元</param>
        /// <returns>変換後</returns>
        public static 一般生命保険料区分 CnvToGeneralInsuranceType(int lType)
        {
            switch (lType)
            {
                case 0:
                    return 一般生命保険料区分.該当しない;

                case 1:
                    return 一般生命保険料区分.旧一般生命保険料;

                case 2:
                    return 一般生命保険料区分.新一般生命保険料;

                default:
                    return 一般生命保険料区分.該当しない;
            }
        }

        /// <summary>
        /// 型変換
        /// </summary>
        /// <param name="lType">変換元</param>
        /// <returns>変換後</returns>
        public static 個人年金保険料区分 CnvToPensionInsuranceType(int lType)
        {
            switch (lType)
            {
                case 0:
                    return 個人年金保険料区分.該当しない;

                case 1:
                    return 個人年金保険料区分.旧個人年金保険料;

                case 2:
                    return 個人年金保険料区分.新個人年金保険料;

                default:
                    return 個人年金保険料区分.該当しない;
            }
        }

    }
}
