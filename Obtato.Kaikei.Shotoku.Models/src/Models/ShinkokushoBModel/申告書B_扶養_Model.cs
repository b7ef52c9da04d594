/*
 * Static helpers for the spouse and dependent part of 申告書B: a blank-name test, a check that a
 * person has both a name and a birth date, classification of 同居区分 values, and reading the 住宅特個
 * category of a spouse or dependent record. Nothing is stored, and each result depends only on its
 * arguments.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告書Bの扶養の計算、Interface
    /// </summary>
    public class 申告書B_扶養_Model : ShinkokushoBModelBase
    {
        /// <summary>
        /// 空白のみの文字列かチェック
        /// </summary>
        /// <param name="checkStr">check対象字列</param>
        private static bool IsSpace(
            string checkStr)
        {
            // Trim removes surrounding whitespace, so "", " " and a tab all count as blank. A null
            // argument would throw on Trim, so callers must test for null first.
            if (checkStr.Trim().Length > 0)
            {
                return false;
            }
            return true;
        }

        #region 配偶者

        /// <summary>
        /// 氏名と生年月日が入力されているかチェックする。
        /// </summary>
        /// <param name="name">氏名</param>
        /// <param name="birthDay">生年月日</param>
        /// <returns></returns>
        public static bool IsValidPerson(string name, DateTime? birthDay)
        {
            // The null test comes before IsSpace, so IsSpace never receives null. A name of only
            // spaces with a birth date still returns false.
            if (name != null
                && !IsSpace(name)
                && birthDay != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 区分が別居かどうかを調べる。
        /// </summary>
        /// <param name="kubun">区分</param>
        /// <returns>true:別居 false:非別居</returns>
        public static bool Is別居(同居区分 kubun)
        {
            return kubun == 同居区分.別居_その他の事情_住所が同じ || kubun == 同居区分.別居_単身赴任_住所が異なる || kubun == 同居区分.別居_転勤_住所が異なる;
        }

        /// <summary>
        /// 同居区分が国外居住かどうかを調べる。
        /// </summary>
        /// <param name="kubun">区分</param>
        /// <returns>true:国外居住 false:非国外居住</returns>
        public static bool Is国外居住(同居区分 kubun)
        {
            // Only the two 住所が異なる values count here. 別居_その他の事情_住所が同じ is treated as living apart by
            // Is別居 but returns false here.
            return kubun == 同居区分.別居_単身赴任_住所が異なる || kubun == 同居区分.別居_転勤_住所が異なる;
        }

        /// <summary>
        /// 住宅特個区分を取得する。
        /// </summary>
        /// <returns></returns>
        public static 住宅特個区分 Get住宅特個(配偶者_V13 item)
        {
            // When 住宅特個_制御 is false, the stored 住宅特個 is ignored and 指定なし is returned.
            if (item.住宅特個_制御)
            {
                return item.住宅特個.Value;
            }

            return 住宅特個区分.指定なし;
        }
        #endregion // 配偶者

        #region 扶養親族

        /// <summary>
        /// 住宅特個区分を取得
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static 住宅特個区分 Get住宅特個(扶養親族_V13 item)
        {
            // Same rule as the spouse overload, applied to 扶養親族_V13 records.
            if (item.住宅特個_制御)
            {
                return item.住宅特個.Value;
            }

            return 住宅特個区分.指定なし;
        }
        #endregion // 扶養親族
    }
}
