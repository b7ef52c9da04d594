namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 寡婦・ひとり親控除の集計Model
    /// </summary>
    public class 寡婦ひとり親控除Model : ShinkokushoBSumUpModelBase
    {
        #region メソッド

        /// <summary>
        /// 第七表本人該当事項寡婦ひとり親控除_制御して結果を反映する
        /// </summary>
        /// <param name="data"></param>
        private void 寡婦ひとり親控除_制御(Data.申告書B_V2_0 data)
        {
            // The flag stays false unless total income is at or below 5,000,000; for example,
            // 5,000,001 gives false.
            bool result = false;

            if (申告書B_第一表_Model.Get合計所得金額(data.Page1, false) <= 5000000M)
            {
                result = true;
            }

            // When this flag is false, the later steps clear the amount, the Page1 category and
            // all the Page2 flags.
            data.申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項.寡婦控除_制御 = result;
        }

        /// <summary>
        /// 第七表本人該当事項要因_制御して結果を反映する
        /// </summary>
        /// <param name="data"></param>
        private void 要因_制御(Data.申告書B_V2_0 data)
        {
            bool result = false;

            var 本人該当事項 = data.申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項.AsV90();

            if (本人該当事項.寡婦控除_制御)
            {
                // Any category other than 寡婦 or ひとり親 leaves 要因_制御 false, even when the income
                // condition is met.
                if ((本人該当事項.寡婦ひとり親控除 == Data.寡婦ひとり親控除区分.寡婦) || (本人該当事項.寡婦ひとり親控除 == Data.寡婦ひとり親控除区分.ひとり親))
                {
                    result = true;
                }
            }
            本人該当事項.要因_制御 = result;
        }

        /// <summary>
        /// 第七表本人該当事項寡婦ひとり親控除額_制御して結果を反映する
        /// </summary>
        /// <param name="data"></param>
        private void 寡婦ひとり親控除_金額(Data.申告書B_V2_0 data)
        {
            decimal? result = null;
            var 本人該当事項 = data.申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項.AsV90();
            // The amount is 270,000 for 寡婦 and 350,000 for ひとり親. It stays null when the control
            // flag is off or the category is neither.
            if (本人該当事項.寡婦控除_制御)
            {
                if (本人該当事項.寡婦ひとり親控除 == Shotoku.Data.寡婦ひとり親控除区分.寡婦)
                {
                    result = 270000M;
                }
                else if (本人該当事項.寡婦ひとり親控除 == Shotoku.Data.寡婦ひとり親控除区分.ひとり親)
                {
                    result = 350000M;
                }
            }

            本人該当事項.寡婦控除額 = result;
        }

        /// <summary>
        /// 寡婦ひとり親控除額_転記して結果を反映する
        /// </summary>
        /// <param name="data"></param>
        private void 寡婦ひとり親控除額_転記(Data.申告書B_V2_0 data)
        {
            var page = data.Page1;

            if (!page.差引金額.寡婦寡夫控除_18_編集)
            {
                var 本人該当事項 = data.申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項.AsV90();

                var value = 本人該当事項.寡婦控除額;
                // A null amount stays null, because a lifted comparison with null is false. Only
                // an explicit zero is turned into null, so the line shows blank.
                if (value == 0M)
                {
                    value = null;
                }

                page.差引金額.寡婦寡夫控除_18 = value;

                decimal? info = null;

                // The category value is 1 only for ひとり親. For 寡婦, or with the control flag off, it
                // is null.
                if (本人該当事項.寡婦控除_制御)
                {
                    if (本人該当事項.寡婦ひとり親控除 == Data.寡婦ひとり親控除区分.ひとり親)
                    {
                        info = 1M;
                    }
                }
                page.差引金額.AsV90().寡婦ひとり親控除区分 = info;
            }
        }

        /// <summary>
        /// 寡婦ひとり親控除_転記して結果を反映する
        /// </summary>
        /// <param name="data"></param>
        private void 寡婦ひとり親控除_転記(Data.申告書B_V2_0 data)
        {
            var 本人該当事項 = data.申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項.AsV90();
            var page2 = data.Page2Main;

            // 制御を満たしているときだけ判断
            bool 寡婦控除 = false;
            bool 寡婦特別 = false;
            // At most one of the two Page2 flags can be true, because both compare the same single
            // category.
            if (本人該当事項.寡婦控除_制御)
            {
                寡婦控除 = 本人該当事項.寡婦ひとり親控除 == Data.寡婦ひとり親控除区分.寡婦;
                寡婦特別 = 本人該当事項.寡婦ひとり親控除 == Data.寡婦ひとり親控除区分.ひとり親;
            }

            page2.寡婦控除 = 寡婦控除;
            page2.AsV90().ひとり親控除 = 寡婦特別;
        }

        /// <summary>
        /// 寡婦ひとり親控除要因_転記
        /// </summary>
        /// <param name="data"></param>
        private void 寡婦控除要因_転記(Data.申告書B_V2_0 data)
        {
            var 本人該当事項 = data.申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項.AsV90();
            var page2 = data.Page2Main;

            // 制御を満たしているときだけ判断
            bool 死別 = false;
            bool 離婚 = false;
            bool 生死不明 = false;
            bool 未帰還 = false;

            // The reason flags are set only for 寡婦, so for ひとり親 all four stay false. At most one
            // is true, because each compares the same 要因 value.
            if (本人該当事項.寡婦控除_制御)
            {
                if (本人該当事項.寡婦ひとり親控除 == Data.寡婦ひとり親控除区分.寡婦)
                {
                    死別 = (本人該当事項.要因 == Data.申告書B_ダイアログ本人該当事項等本人該当事項要因.死別);
                    離婚 = (本人該当事項.要因 == Data.申告書B_ダイアログ本人該当事項等本人該当事項要因.離婚);
                    生死不明 = (本人該当事項.要因 == Data.申告書B_ダイアログ本人該当事項等本人該当事項要因.生死不明);
                    未帰還 = (本人該当事項.要因 == Data.申告書B_ダイアログ本人該当事項等本人該当事項要因.未帰還);
                }
            }

            page2.寡婦控除_要因_死別 = 死別;
            page2.寡婦控除_要因_離婚 = 離婚;
            page2.寡婦控除_要因_生死不明 = 生死不明;
            page2.寡婦控除_要因_未帰還 = 未帰還;
        }

        /// <summary>
        /// 配偶者控除_制御
        /// </summary>
        /// <param name="data"></param>
        private void 配偶者控除_制御(Data.申告書B_V2_0 data)
        {
            // The flag defaults to true. Only two cases turn it off: 寡婦 with a reason other than
            // 死別, or ひとり親 with reason 婚姻無.
            bool result = true;

            var 本人該当事項 = data.申告書B_スライディングボード.本人該当事項等_V2_0;
            if (本人該当事項.本人該当事項.AsV90().寡婦控除_制御)
            {
                // 寡婦が該当のばあいに限り
                if (本人該当事項.本人該当事項.AsV90().寡婦ひとり親控除 == Data.寡婦ひとり親控除区分.寡婦)
                {
                    // 事由が「死別」以外は制御
                    if (本人該当事項.本人該当事項.要因 != Data.申告書B_ダイアログ本人該当事項等本人該当事項要因.死別)
                    {
                        result = false;
                    }
                }
                // もしくは、ひとり親が該当、かつ婚姻無の場合は非該当としている。
                else if (本人該当事項.本人該当事項.AsV90().寡婦ひとり親控除 == Data.寡婦ひとり親控除区分.ひとり親)
                {
                    // For 特定, the spouse deduction is switched off when the reason is 婚姻無; with
                    // any other reason it stays on.
                    if (本人該当事項.本人該当事項.AsV90().ひとり親控除要因 == Data.ひとり親控除要因区分.婚姻無)
                    {
                        result = false;
                    }
                }
            }

            // This is written on every run, so an earlier false goes back to true once the
            // conditions no longer hold.
            本人該当事項.配偶者.控除対象 = result;
        }

        /// <summary>
        /// 集計を制御します。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="kessanData">決算書固有項目</param>
        /// <returns></returns>
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            寡婦ひとり親控除_制御(data);
            要因_制御(data);
            寡婦ひとり親控除_金額(data);
            寡婦ひとり親控除額_転記(data);
            寡婦ひとり親控除_転記(data);
            寡婦控除要因_転記(data);
            配偶者控除_制御(data);

            return SumupResult.NoError;
        }

        #endregion
    }
}
