/*
 * Helpers for a detail row of the income breakdown. IsEmpty treats a row as empty only when all
 * seven text fields are null or empty and all four nullable values are null. IsEquivalent compares
 * Order, the eleven input fields and the separate-taxation flag one by one. ShotokuUchiwakeModel
 * uses both to take and compare backups of rows.
 */
using System.Linq;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShotokuUchiwakeSlidingBoard
{
    static class ShotokuUchiwakeMeisaiModelExtension
    {
        /// <summary>
        /// 入力項目が全て空かどうか
        /// </summary>
        /// <returns></returns>
        public static bool IsEmpty(this ShotokuUchiwakeMeisaiModel target)
        {
            // Order and 申告分離課税に該当する are not checked, so a row holding only those still counts as
            // empty.
            if (new[]
            {
                target.所得の種類,
                target.種目,
                target.住所,
                target.氏名,
                target.市外局番,
                target.市内局番,
                target.加入者番号,
            }.Where(x => !string.IsNullOrEmpty(x)).Count() == 0)
            {
                // Zero is not null: a row whose only value is 源泉徴収税額 = 0 is not empty.
                return new object[]
                {
                    target.数量,
                    target.収入金額,
                    target.源泉徴収税額,
                    target.支払確定年月,
                    
                }.Where(x => x != null).Count() == 0;
            }

            return false;
        }

        /// <summary>
        /// 対象の明細と等価かどうかを調べる
        /// </summary>
        public static bool IsEquivalent(this ShotokuUchiwakeMeisaiModel target, object obj)
        {
            // A null obj or one of another type gives false.
            if (!(obj is ShotokuUchiwakeMeisaiModel))
            {
                return false;
            }

            var iobj = obj as ShotokuUchiwakeMeisaiModel;

            // 電話番号 and BunriKazeiReadOnly are not compared; their setters derive them from the
            // phone parts and 所得の種類, which are compared. Nullable == treats two nulls as equal.
            return (
                target.Order == iobj.Order &&
                target.所得の種類 == iobj.所得の種類 &&
                target.種目 == iobj.種目 &&
                target.住所 == iobj.住所 &&
                target.氏名 == iobj.氏名 &&
                target.市外局番 == iobj.市外局番 &&
                target.市内局番 == iobj.市内局番 &&
                target.加入者番号 == iobj.加入者番号 &&
                target.数量 == iobj.数量 &&
                target.収入金額 == iobj.収入金額 &&
                target.源泉徴収税額 == iobj.源泉徴収税額 &&
                target.支払確定年月 == iobj.支払確定年月 &&
                target.申告分離課税に該当する == iobj.申告分離課税に該当する
                );
        }
    }
}
