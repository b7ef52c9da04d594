/*
 * Derives printable ledger values from a pay or bonus detail record. These include the five
 * user-defined payment items with their sign, the remaining other payments and deductions, the
 * combined insurance amounts, padded date strings, a conditional tax rate, and day and time
 * strings. The methods keep no instance state; their only shared value is OneSecondBy弥生時間, which
 * is used when converting stored times.
 */
using System;
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData.SalaryPaymentRule;
using Obtato.Kyuyo.Nencho.BizService.Report.ReportUtil.Source;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Config;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.BizLogics {
    public class GensenChoshuboBizLogic {
        /// <summary>
        /// Stored time units per second. One hour is 5 × 60 × 60 = 18000 units.
        /// </summary>
        public static readonly decimal OneSecondBy弥生時間 = 5;

        /// <summary>
        /// Returns null when the manager has no entry for the item, so a caller can tell an unused
        /// item from zero. A subtractive item flips the sign, so 1000 becomes −1000. Get支給2 through
        /// Get支給5 follow the same pattern for their own kinds.
        /// </summary>
        public decimal? Get支給1(MeisaiKomokuModelManager meisaiModelManager, 給与賞与等明細 kyuyo) {
            var meisai = meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給1);

            //対象外の場合はnull
            if (meisai == null) {
                return null;
            }

            //「項目を減算する」の場合は*-1する
            if (meisai.Is減算項目である) {
                return kyuyo.支給1 * -1;
            }

            return kyuyo.支給1;
        }

        public decimal? Get支給2(MeisaiKomokuModelManager meisaiModelManager, 給与賞与等明細 kyuyo) {
            var meisai = meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給2);

            //対象外の場合はnull
            if (meisai == null) {
                return null;
            }

            //「項目を減算する」の場合は*-1する
            if (meisai.Is減算項目である) {
                return kyuyo.支給2 * -1;
            }

            return kyuyo.支給2;
        }

        public decimal? Get支給3(MeisaiKomokuModelManager meisaiModelManager, 給与賞与等明細 kyuyo) {
            var meisai = meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給3);

            //対象外の場合はnull
            if (meisai == null) {
                return null;
            }

            //「項目を減算する」の場合は*-1する
            if (meisai.Is減算項目である) {
                return kyuyo.支給3 * -1;
            }

            return kyuyo.支給3;
        }

        public decimal? Get支給4(MeisaiKomokuModelManager meisaiModelManager, 給与賞与等明細 kyuyo) {
            var meisai = meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給4);

            //対象外の場合はnull
            if (meisai == null) {
                return null;
            }

            //「項目を減算する」の場合は*-1する
            if (meisai.Is減算項目である) {
                return kyuyo.支給4 * -1;
            }

            return kyuyo.支給4;
        }

        public decimal? Get支給5(MeisaiKomokuModelManager meisaiModelManager, 給与賞与等明細 kyuyo) {
            var meisai = meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給5);

            //対象外の場合はnull
            if (meisai == null) {
                return null;
            }

            //「項目を減算する」の場合は*-1する
            if (meisai.Is減算項目である) {
                return kyuyo.支給5 * -1;
            }

            return kyuyo.支給5;
        }

        /// <summary>
        /// Null items count as 0. For example, with 支給額計 300000, 基本給 250000, 支給1 20000 and a
        /// subtractive 支給2 of 5000 (read as −5000), the result is 300000 − 250000 − 20000 + 5000 =
        /// 35000.
        /// </summary>
        public virtual decimal Getその他支給Amt_給与(MeisaiKomokuModelManager meisaiModelManager, 給与賞与等明細 summary) {
            return summary.支給額計 - summary.基本給 - Get支給1(meisaiModelManager, summary).GetValueOrDefault() - Get支給2(meisaiModelManager, summary).GetValueOrDefault()
                       - Get支給3(meisaiModelManager, summary).GetValueOrDefault() - Get支給4(meisaiModelManager, summary).GetValueOrDefault() - Get支給5(meisaiModelManager, summary).GetValueOrDefault();
        }

        /// <summary>
        /// For bonuses, only 基本給 is removed; the user-defined items are not subtracted.
        /// </summary>
        public virtual decimal Getその他支給Amt_賞与(給与賞与等明細 summary) {
            return summary.支給額計 - summary.基本給;
        }

        public virtual decimal Get健康保険料DA_給与(給与賞与等明細 summary) {
            // The pay version adds 社保料調整; the bonus version below does not.
            return summary.健康保険料 + summary.社保料調整 + summary.介護保険料;
        }

        public virtual decimal Get健康保険料DA_賞与(給与賞与等明細 summary) {
            return summary.健康保険料 + summary.介護保険料;
        }

        public virtual decimal Get厚生年金保険料DA(給与賞与等明細 summary) {
            return summary.厚生年金保険料 + summary.厚生年金基金掛金;
        }

        public virtual decimal Getその他の控除DA_給与(給与賞与等明細 summary) {
            // The pay version removes 住民税; the bonus version below does not.
            return summary.控除額計 - summary.社会保険料合計 - summary.所得税 - summary.住民税;
        }

        public virtual decimal Getその他の控除DA_賞与(給与賞与等明細 summary) {
            return summary.控除額計 - summary.社会保険料合計 - summary.所得税;
        }

        public virtual string Get支給月日String_ヒサゴ(DateTime src) {
            // Pads month and day to width 2 with spaces, so 5 March gives " 3月 5日".
            return string.Format("{0,2}", src.Month) + "月" + string.Format("{0,2}", src.Day) + "日";
        }

        /// <summary>
        /// Returns null when the previous month's amount is 0, or when the current amount is more
        /// than ten times it. For example, with a previous amount of 200000, a current amount of
        /// 2100000 gives null, while 1900000 returns 税率.
        /// </summary>
        public virtual decimal? Get税率(賞与等 shoyo) {
            if (shoyo.前月の社会保険料等控除後の給与等の金額 == 0) {
                return null;
            }
            if (shoyo.社会保険料等控除後の給与等の金額 > shoyo.前月の社会保険料等控除後の給与等の金額 * 10) {
                return null;
            }
            return shoyo.税率;
        }

        public virtual string Get日数String(decimal? src) {
            if (src == null) { 
                return "";
            }
            // Always two decimals, so 1.5 gives "1.50".
            return src.Value.ToString("F2");
        }

        protected virtual void 弥生形式から時間形式に変換(ref decimal? src) {
            // Null stays null through the division.
            src = src / (OneSecondBy弥生時間 * 60 * 60);
        }

        /// <summary>
        /// Converts stored units to hours, then formats them. For example, 135000 units is 7.5
        /// hours, which gives "7.50" in the decimal form or "7:30" in the clock form.
        /// </summary>
        public virtual string Get時間String(decimal? src, 時間の表示形式区分 時間表現) {
            if (src == null) {
                return "";
            }
            弥生形式から時間形式に変換(ref src);
            if (時間表現 == 時間の表示形式区分._10進法) {
                return Math.Round(src.Value, 2).ToString("0.00");
            } else {
                bool minus = src < 0 ? true : false;
                decimal time = Math.Abs(src.GetValueOrDefault());
                decimal h = Math.Floor(time);
                // The fractional hour is turned into minutes. Math.Round rounds a half to the even
                // number by default.
                decimal m = (time % 1) * 100 * 0.6M;
                m = Math.Round(m);
                // A fraction that rounds to 60 minutes carries into the hour. For example, 7.999 h
                // gives 59.94 minutes, which rounds to 60 and prints as "8:00".
                if (m >= 60) {
                    ++h;
                    m -= 60;
                }

                // The sign is taken off before splitting and added back here, so −1.25 h gives
                // "-1:15".
                return string.Format("{0}{1:0}:{2:00}", minus ? "-" : "", h, m);
            }
        }
    }
}
