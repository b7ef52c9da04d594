/*
 * Computes the 配偶者控除 and 配偶者特別控除 amounts and each 扶養親族's 扶養控除, then copies the results and
 * category codes onto Page1 of the 申告書B_V2_0 data. SumUp drives the run: it clears the two 計算用
 * fields, fills them from table lookups, stores their sum on the spouse record, sets each
 * dependent's control flags and deduction, totals those deductions, and finally transfers
 * everything. The 計算用 fields are state shared between steps of one SumUp call, so the steps must
 * run in the order SumUp uses. Dependent deductions come from a fixed table matched on status
 * flags and an age range.
 */
using System;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 配偶者控除_配偶者特別控除_扶養控除Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// Looks up one dependent's deduction in its constructor and exposes it through KojoAmount;
        /// KojoAmount is null when no table row matches.
        /// </summary>
        private class DependentsKojoCommon
        {
            public decimal? KojoAmount { get; private set; }

            /// <summary>
            /// One table row: the flag values a dependent must have, an inclusive age range
            /// ageMin..ageMax, and the deduction for that case.
            /// </summary>
            private struct リテラル
            {
                public bool isOldDependent;
                public bool isDokyo;
                public bool isKokugai;
                public bool isGaitouShougai;
                public int ageMin;
                public int ageMax;
                public decimal? kojo;
            }

            public DependentsKojoCommon(
                bool isOldDependent,
                bool isDokyo,
                bool isKokugai,
                bool isGaitou,
                bool isShougai,
                int age)
            {
                // Rows are tested in order and the first match wins. Example: not old, isDokyo
                // true, not abroad, age 20 matches the third row (19 to 22) and gives 630000. An
                // isOldDependent dependent aged 70 or over who is abroad and not dokyo matches the
                // 580000 row instead of 480000. No row covers ages under 16, so those dependents
                // get null.
                var リテラルリスト = new[]
                {
                    new
                        リテラル
                        {
                            isOldDependent = true,
                            isDokyo = false,
                            isKokugai = false,
                            isGaitouShougai = false,
                            ageMax = 22,
                            ageMin = 19,
                            kojo = 630000m
                        },
                        new リテラル
                        {
                        isOldDependent = false,
                        isDokyo = false,
                        isKokugai = false,
                        isGaitouShougai = false,
                        ageMax = 22,
                        ageMin = 19,
                        kojo = 630000m
                    },
                    new リテラル
                    {
                        isOldDependent = false,
                        isDokyo = true,
                        isKokugai = false,
                        isGaitouShougai = false,
                        ageMax = 22,
                        ageMin = 19,
                        kojo = 630000m
                    },
                        new リテラル
                        {
                        isOldDependent = true,
                        isDokyo = false,
                        isKokugai = false,
                        isGaitouShougai = false,
                        ageMax = 69,
                        ageMin = 30,
                        kojo = 380000m
                    },
                    new リテラル
                    {
                        isOldDependent = false,
                        isDokyo = false,
                        isKokugai = false,
                        isGaitouShougai = false,
                        ageMax = 69,
                        ageMin = 30,
                        kojo = 380000m
                    },
                    new リテラル
                    {
                        isOldDependent = false,
                        isDokyo = true,
                        isKokugai = false,
                        isGaitouShougai = false,
                        ageMax = 69,
                        ageMin = 30,
                        kojo = 380000m
                    },
                        new リテラル
                        {
                        isOldDependent = true,
                        isDokyo = false,
                        isKokugai = false,
                        isGaitouShougai = false,
                        ageMax = Int32.MaxValue,
                        ageMin = 70,
                        kojo = 480000m
                    },
                          new リテラル
                          {
                        isOldDependent = true,
                        isDokyo = false,
                        isKokugai = true,
                        isGaitouShougai = false,
                        ageMax = Int32.MaxValue,
                        ageMin = 70,
                        kojo = 580000m
                    },
                          new リテラル
                          {
                        isOldDependent = false,
                        isDokyo = false,
                        isKokugai = false,
                        isGaitouShougai = false,
                        ageMax = Int32.MaxValue,
                        ageMin = 70,
                        kojo = 480000m
                    },
                    new リテラル
                    {
                        isOldDependent = false,
                        isDokyo = false,
                        isKokugai = true,
                        isGaitouShougai = false,
                        ageMax = Int32.MaxValue,
                        ageMin = 70,
                        kojo = 480000m
                    },
                        new リテラル
                        {
                        isOldDependent = false,
                        isDokyo = true,
                        isKokugai = false,
                        isGaitouShougai = false,
                        ageMax = Int32.MaxValue,
                        ageMin = 70,
                        kojo = 480000m
                    },
                          new リテラル
                          {
                        isOldDependent = false,
                        isDokyo = true,
                        isKokugai = true,
                        isGaitouShougai = false,
                        ageMax = Int32.MaxValue,
                        ageMin = 70,
                        kojo = 480000m
                    },
                    
                        new リテラル
                        {
                        isOldDependent = true,
                        isDokyo = false,
                        isKokugai = false,
                        isGaitouShougai = false,
                        ageMax = 18,
                        ageMin = 16,
                        kojo = 380000m
                    },
                          new リテラル
                          {
                        isOldDependent = true,
                        isDokyo = false,
                        isKokugai = false,
                        isGaitouShougai = false,
                        ageMax = 29,
                        ageMin = 23,
                        kojo = 380000m
                    },
                        new リテラル
                        {
                        isOldDependent = false,
                        isDokyo = false,
                        isKokugai = false,
                        isGaitouShougai = false,
                        ageMax = 18,
                        ageMin = 16,
                        kojo = 380000m
                    },
                          new リテラル
                          {
                        isOldDependent = false,
                        isDokyo = false,
                        isKokugai = false,
                        isGaitouShougai = false,
                        ageMax = 29,
                        ageMin = 23,
                        kojo = 380000m
                    },
                        new リテラル
                        {
                        isOldDependent = false,
                        isDokyo = true,
                        isKokugai = false,
                        isGaitouShougai = false,
                        ageMax = 18,
                        ageMin = 16,
                        kojo = 380000m
                    },
                          new リテラル
                          {
                        isOldDependent = false,
                        isDokyo = true,
                        isKokugai = false,
                        isGaitouShougai = false,
                        ageMax = 29,
                        ageMin = 23,
                        kojo = 380000m
                    }
                };

                // Every flag must equal the row's flag, and isGaitou and isShougai are OR-ed into
                // one value that is compared with isGaitouShougai. FirstOrDefault on the decimal?
                // projection gives null when nothing matches.
                var result = リテラルリスト
                    .Where
                        (q
                             => ((q.isOldDependent == isOldDependent) &&
                                 (q.isDokyo == isDokyo) &&
                                 (q.isKokugai == isKokugai) &&
                                 (q.isGaitouShougai == (isGaitou | isShougai)) &&
                                 q.ageMax >= age &&
                                 q.ageMin <= age))
                    .Select(q => q.kojo)
                    .FirstOrDefault();

                KojoAmount = result;
            }
        }

        /// <summary>
        /// Keeps the result of the latest is控除対象配偶者 call, which assigns it and returns it in the
        /// same expression.
        /// </summary>
        private bool 判定用_is控除対象配偶者;
        /// <summary>
        /// The spouse qualifies only if the 控除対象 flag is set, IsValidPerson accepts the name and
        /// birth date, and the filer's 合計所得金額 from Page1 is at most 10,000,000.
        /// </summary>
        private bool is控除対象配偶者(申告書B_V2_0 data)
        {
            var 配偶者 = data.申告書B_スライディングボード.本人該当事項等_V2_0.配偶者;
            var dataPage1 = data.Page1;
            var 合計所得金額 = (Amount)申告書B_第一表_Model.Get合計所得金額(dataPage1, false);

            return 判定用_is控除対象配偶者 = (配偶者.控除対象 &&
                                             申告書B_扶養_Model.IsValidPerson(配偶者.氏名.Value, 配偶者.生年月日) &&
                                             合計所得金額 <= (Amount)(decimal?)10000000m);
        }

        /// <summary>
        /// Results of the two spouse calculations, read later by 配偶者特別控除額 and 控除額_転記. SumUp resets
        /// them to null first, so values from a previous run cannot carry over.
        /// </summary>
        private decimal? 計算用_配偶者控除, 計算用_配偶者特別控除;
        /// <summary>
        /// Stays null unless the spouse qualifies, is not the 国外に居住し留学ビザ等を得た配偶者 adjustment, and is
        /// not 住宅特個 該当.
        /// </summary>
        private void 計算_配偶者控除(申告書B_V2_0 data)
        {
            var 配偶者 = data.申告書B_スライディングボード.本人該当事項等_V2_0.配偶者.AsV130();
            var 合計所得金額 = (Amount)申告書B_第一表_Model.Get合計所得金額(data.Page1, false);
            decimal? fuyokojyo = null;

            if (is控除対象配偶者(data) && (配偶者.調整 !=
                                  配偶者扶養親族調整区分.国外に居住し留学ビザ等を得た配偶者 &&
                                  (申告書B_扶養_Model.Get住宅特個(配偶者)
                                   != 住宅特個区分.該当)))
            {
                // The table takes the filer's income, the spouse's birth date and the spouse's own
                // income.
                var temp = 計算ツール_Model.配偶者控除額テーブル(合計所得金額, 
                    配偶者.生年月日, 
                    (Amount)配偶者.合計所得金額);
                // A table result of zero is stored as null, not 0.
                if (temp != (Amount)(decimal?)0m) fuyokojyo = (decimal?)temp;
                

            }

            計算用_配偶者控除 = fuyokojyo;
        }

        /// <summary>
        /// Uses the same eligibility test as 計算_配偶者控除, but the table here does not take the
        /// spouse's birth date.
        /// </summary>
        private void 計算_配偶者特別控除(申告書B_V2_0 data)
        {
            var 配偶者 = data.申告書B_スライディングボード.本人該当事項等_V2_0.配偶者.AsV130();
            var 合計所得金額 = (Amount)申告書B_第一表_Model.Get合計所得金額(data.Page1, false);
            decimal? fuyokojyo = null;

            if (is控除対象配偶者(data) && (
                配偶者.調整 != 配偶者扶養親族調整区分.国外に居住し留学ビザ等を得た配偶者 &&
                (申告書B_扶養_Model.Get住宅特個(配偶者) != 住宅特個区分.該当)))
            {
                var temp = 計算ツール_Model.配偶者特別控除額テーブル(合計所得金額, (Amount)配偶者.合計所得金額);
                if (temp != (Amount)(decimal?)0m) fuyokojyo = (decimal?)temp;
            }

            計算用_配偶者特別控除 = fuyokojyo;
        }

        /// <summary>
        /// Saves the sum of the two spouse amounts as the spouse's 配偶者控除額. It runs after both
        /// calculations so that it reads their current values.
        /// </summary>
        private void 配偶者特別控除額(申告書B_V2_0 data)
        {
            var dKojo1 = (Amount) 計算用_配偶者控除;
            var dKojo2 = (Amount) 計算用_配偶者特別控除;
            decimal? 配偶者控除 = null;
            // Unless at least one amount is nonzero as an Amount, the stored value stays null
            // instead of a zero sum.
            if (!dKojo1.IsZero || !dKojo2.IsZero)
            {
                配偶者控除 = 計算用_配偶者控除;
                配偶者控除 = Add(配偶者控除, 計算用_配偶者特別控除);
            }
            data.申告書B_スライディングボード.本人該当事項等_V2_0.配偶者.配偶者控除額 = 配偶者控除;
        }

        /// <summary>
        /// For each dependent, the control flags are set before 扶養控除額, because it reads 老親等_制御
        /// (through IsAvialabelOldDependents) and 該当内容_制御. Reordering these calls would make the
        /// deduction use the previous run's flags.
        /// </summary>
        private void 扶養控除_計算(申告書B_V2_0 data)
        {
            for (int i = 0; i < (data.申告書B_スライディングボード.本人該当事項等_V2_0.扶養親族_V2_0.Count); i++)
            {
                var item = data.申告書B_スライディングボード.本人該当事項等_V2_0.扶養親族_V2_0[i]
                    .AsV130();
                別居の場合の住所_制御(item);
                老親等_制御(item);
                該当内容_制御(item);
                国外居住区分(item);
                住宅特個_制御(item);
                扶養控除額(item);
            }
        }

        /// <summary>
        /// True only for a dependent living abroad whose computed age is from 30 to 69; the flag is
        /// false for everyone else.
        /// </summary>
        private void 該当内容_制御(扶養親族_V12 item)
        {
            if (!(申告書B_扶養_Model.Is国外居住(item.同居区分)))
            {
                item.該当内容_制御 = false;
                return;
            }

            var age = 計算ツール_Model.年齢計算(item.生年月日);
            item.該当内容_制御 = (30 <= age) && (age < 70);
        }

        /// <summary>
        /// Marks whether the separate-residence address applies, taken directly from the 同居区分.
        /// </summary>
        private void 別居の場合の住所_制御(
            申告書B_ダイアログ本人該当事項等扶養親族_V3_0 item)
        {
            item.別居の場合の住所_制御 = 申告書B_扶養_Model.Is別居(item.同居区分);
        }

        /// <summary>
        /// Turns on the 老親等 option only for dependents whose computed age is 70 or more.
        /// </summary>
        private void 老親等_制御(
            申告書B_ダイアログ本人該当事項等扶養親族 item)
        {
            var isOld = false;
            if (70 <= 計算ツール_Model.年齢計算(item.生年月日)) isOld = true;

            item.老親等_制御 = isOld;
        }

        /// <summary>
        /// Sets a numeric code for dependents living abroad and null for all others. Checks run in
        /// order. 住宅特個 該当 or age under 16 gives 5, under 30 gives 1. From 30 to 69, a 障害者区分 gives
        /// 3, then 勤労 gives 2, 事業 gives 4, and anything else gives 5. Age 70 or more gives 1.
        /// </summary>
        private void 国外居住区分(扶養親族_V13 item)
        {
            if (!(申告書B_扶養_Model.Is国外居住(item.同居区分)))
            {
                item.国外居住区分 = null;
                return;
            }

            if (申告書B_扶養_Model.Get住宅特個(item) == 住宅特個区分.該当)
            {
                item.国外居住区分 = 5;
                return;
            }

            var age = 計算ツール_Model.年齢計算(item.生年月日);
            if (age < 16)
            {
                item.国外居住区分 = 5;
                return;
            }
            if (age < 30)
            {
                item.国外居住区分 = 1;
                return;
            }
            // The disability check comes before the 該当内容 checks, so a disabled dependent aged 45
            // with 勤労 gets 3, not 2.
            if (age < 70 && (item.障害者区分 != 障害者区分.なし))
            {
                item.国外居住区分 = 3;
                return;
            }
            if (age < 70 && (item.該当内容 == 扶養親族該当内容区分.勤労))
            {
                item.国外居住区分 = 2;
                return;
            }
            if (age < 70 && (item.該当内容 == 扶養親族該当内容区分.事業))
            {
                item.国外居住区分 = 4;
                return;
            }

            if (age < 70)
            {
                item.国外居住区分 = 5;
                return;
            }

            item.国外居住区分 = 1;
        }

        /// <summary>
        /// False when there is no birth date; otherwise true only if the computed age is under 19.
        /// </summary>
        private void 住宅特個_制御(扶養親族_V13 item)
        {
            var isBelow19 = false;
            if (item.生年月日.HasValue)
            {
                var age = 計算ツール_Model.年齢計算(item.生年月日);
                if (age < 19)
                {
                    isBelow19 = true;
                }
            }

            item.住宅特個_制御 = isBelow19;
        }

        /// <summary>
        /// Writes null unless the person is valid and both the 調整 and 住宅特個 values are 指定なし.
        /// Otherwise the amount comes from the DependentsKojoCommon table.
        /// </summary>
        private void 扶養控除額(申告書B_ダイアログ本人該当事項等扶養親族 item)
        {
            decimal? 扶養控除 = null;
            if (申告書B_扶養_Model.IsValidPerson(item.氏名.Value, item.生年月日))
            {
                if (item.AsV90().調整 == 配偶者扶養親族調整区分.指定なし &&
                    申告書B_扶養_Model.Get住宅特個(item.AsV130()) == 住宅特個区分.指定なし)
                {
                    var age = 計算ツール_Model.年齢計算(item.生年月日);
                    var isOldDependent = IsAvialabelOldDependents(item);
                    // A dependent counts as dokyo whenever Is別居 is false, and 国外 is judged
                    // separately from the same 同居区分.
                    bool isDokyo
                        = !(申告書B_扶養_Model.Is別居(item.AsV30().同居区分));
                    var isKokugai
                        = 申告書B_扶養_Model.Is国外居住(item.AsV30().同居区分);
                    // Both 該当 and 障害 count only while 該当内容_制御 is on, which limits them to
                    // residents abroad aged 30 to 69.
                    var isGaitou
                        = (item.AsV120().該当内容_制御
                           &&
                           (item.AsV120().該当内容 != 扶養親族該当内容区分.なし));

                    var isShougai = (item.AsV120().該当内容_制御
                                     && (item.AsV120().障害者区分
                                         !=
                                         障害者区分.なし));

                    var r = new DependentsKojoCommon(isOldDependent,
                        isDokyo,
                        isKokugai,
                        isGaitou,
                        isShougai,
                        age);
                    扶養控除 = r.KojoAmount;
                }
            }
            item.扶養控除 = 扶養控除;
        }

        /// <summary>
        /// The 老親等 choice is ignored unless 老親等_制御 allowed it, so a stale 老親等 value on a dependent
        /// under 70 has no effect.
        /// </summary>
        public static bool IsAvialabelOldDependents(申告書B_ダイアログ本人該当事項等扶養親族 item)
        {
            if (!item.老親等_制御) return false;
            return item.老親等;
        }

        /// <summary>
        /// Sums every dependent's 扶養控除 with the base Add, including nulls, and stores the result as
        /// 扶養控除_計.
        /// </summary>
        private void 扶養控除額_合計(申告書B_V2_0 data)
        {
            decimal? kou = null;
            for (int i = 0; i < (data.申告書B_スライディングボード.本人該当事項等_V2_0.扶養親族_V2_0.Count); i++)
            {
                var item = data.申告書B_スライディングボード.本人該当事項等_V2_0.扶養親族_V2_0[i];
                kou = Add(kou, item.扶養控除);
            }
            data.申告書B_スライディングボード.本人該当事項等_V2_0.扶養控除_計 = kou;
        }

        /// <summary>
        /// Copies the spouse and dependent results onto Page1 and sets the category codes. It must
        /// run last because it reads the 計算用 fields and 扶養控除_計.
        /// </summary>
        private void 控除額_転記(申告書B_V2_0 data)
        {
            var dataV2 = data.申告書B_スライディングボード.本人該当事項等_V2_0;
            data.Page1.差引金額.配偶者控除_21 = 計算用_配偶者控除;

            // A 配偶者特別控除_22 value the user has edited is left as it is.
            if (!data.Page1.差引金額.配偶者特別控除_22_編集)
            {
                data.Page1.差引金額.配偶者特別控除_22 = 計算用_配偶者特別控除;
            }

            var 差引金額 = data.Page1.差引金額.AsV40();
            差引金額.配偶者控除区分 = null;
            var 対象配偶者控除額 = (Amount) data.Page1.差引金額.配偶者特別控除_22;
            if ((Amount)(decimal?)0m < 対象配偶者控除額)
            {
                差引金額.配偶者控除区分 = 1m;
            }

            var 対象配偶者 = dataV2.配偶者.AsV90();

            // 配偶者控除区分2 is set only when the spouse is transferred and has a nonzero 障害者控除額 or
            // 配偶者控除額. Then 配偶者_国外居住_年調 gives 2 and takes precedence over 配偶者控除_国外居住, which gives
            // 1.
            if (!第二表_項目複写Model.配偶者が転記対象か(data))
            {
                差引金額.AsV90().配偶者控除区分2 = null;
            }
            else
            {
                if ((対象配偶者.障害者控除額 ?? 0m) == 0
                    && (対象配偶者.配偶者控除額 ?? 0m) == 0)
                {
                    差引金額.AsV90().配偶者控除区分2 = null;
                }
                else if (data.Page2Main.AsV90().配偶者_国外居住_年調 ?? false)
                {
                    差引金額.AsV90().配偶者控除区分2 = 2;
                }
                else if ((data.Page2Main.AsV90()).配偶者控除_国外居住)
                {
                    差引金額.AsV90().配偶者控除区分2 = 1;
                }
                else
                {
                    差引金額.AsV90().配偶者控除区分2 = null;
                }
            }

            // Only transferred relatives with a positive 障害者控除 or 扶養控除 are considered.
            var 判定対象 = 第二表_項目複写Model.Get転記対象親族(data)
                .Where(
                       x
                           =>
                       (x.障害者控除 > 0)
                       ||
                       (x.扶養控除 > 0)).ToList();

            // Any 同居 relative gives 1 even if others are 別居. 2 requires at least one 別居 relative
            // and no 同居 ones, and null means neither appears.
            if (判定対象.Count(
                               x
                                   =>
                               x.同居区分 == 同居区分.同居) > 0)
            {
                data.Page1.差引金額.AsV90().扶養控除区分 = 1;
            }
            else if (判定対象.Count(
                                    x
                                        =>
                                    x.同居区分 == 同居区分.別居
                             ) > 0)
            {
                data.Page1.差引金額.AsV90().扶養控除区分 = 2;
            }
            else
            {
                data.Page1.差引金額.AsV90().扶養控除区分 = null;
            }

            data.Page1.差引金額.扶養控除_23 = data.申告書B_スライディングボード.本人該当事項等_V2_0.扶養控除_計;
        }

        /// <summary>
        /// Clears the 計算用 fields, runs the spouse steps, then the per-dependent step, the total and
        /// the transfer. It returns NoError on every path that completes.
        /// </summary>
        public override SumupResult SumUp(
            申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            計算用_配偶者控除 = null;
            計算用_配偶者特別控除 = null;
            計算_配偶者控除(data);
            計算_配偶者特別控除(data);
            配偶者特別控除額(data);
            扶養控除_計算(data);
            扶養控除額_合計(data);
            控除額_転記(data);

            return SumupResult.NoError;
        }
    }
}
