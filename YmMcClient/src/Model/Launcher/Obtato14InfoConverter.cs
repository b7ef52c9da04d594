/*
 * Maps an Obtato14 category name and a module id to a ProductInfoItem of the Obtato14 generation
 * with a fixed display name. The product id comes from the module id, and for two categories its
 * last digit chooses between two display names.
 */
using System;

namespace Obtato.MessageCenter.Client.Model.Launcher
{
    /// <summary>
    /// Obtato14向けの情報コンバータ
    /// </summary>
    internal static class Obtato14InfoConverter
    {
        /// <summary>
        /// Obtato14 製品カテゴリ一覧
        /// </summary>
        public static readonly string[] Obtato14CategoryTable = new string[]
        {
            "Kaikei20",  "Hanbai17",  "Kyuyo17",  "Kokyaku8",  "Seikyu14"
        };

        /// <summary>
        /// コンバート処理
        /// </summary>
        /// <param name="category">カテゴリ名</param>
        /// <param name="moduleID">モジュールID</param>
        /// <returns>コンバート後情報</returns>
        public static ProductInfoItem Convert(string category, long moduleID)
        {
            // Integer division drops the lowest six digits, and % 10 keeps the last digit of what
            // remains. Example: moduleID 20000000 gives productID1st 20 and productID2nd 0;
            // 21000000 gives 21 and 1.
            int productID1st = (int)(moduleID/1000000L); 
            int productID2nd = productID1st % 10;

            // The case labels repeat the entries of Obtato14CategoryTable; the table itself is not
            // consulted here.
            switch (category)
            {
                case "Kaikei20":    /* 会計14 */
                    // A last digit of 0 selects the first display name and any other digit the
                    // second; the Kyuyo17 case below follows the same rule.
                    if (productID2nd == 0)
                    {// 青色申告
                        return new ProductInfoItem(productID1st, ObtatoGeneration.Obtato14, category, "ひばりの青色申告 14", null, null);
                    }
                    else
                    {// 会計
                        return new ProductInfoItem(productID1st, ObtatoGeneration.Obtato14, category, "ひばり会計 14", null, null);
                    }

                case "Hanbai17":    /* 販売14 */
                    return new ProductInfoItem(productID1st, ObtatoGeneration.Obtato14, category, "ひばり販売 14", null, null);

                case "Kyuyo17":     /* 給与14 */
                    if (productID2nd == 0)
                    {// 給与計算
                        return new ProductInfoItem(productID1st, ObtatoGeneration.Obtato14, category, "ひばりの給与計算 14", null, null);
                    }
                    else
                    {// 給与
                        return new ProductInfoItem(productID1st, ObtatoGeneration.Obtato14, category, "ひばり給与 14", null, null);
                    }

                case "Kokyaku8":     /* 顧客管理14 */
                    return new ProductInfoItem(productID1st, ObtatoGeneration.Obtato14, category, "ひばりの顧客管理 14", null, null);

                case "Seikyu14":    /* 見積・納品・請求書14 */
                    return new ProductInfoItem(productID1st, ObtatoGeneration.Obtato14, category, "ひばりの見積・納品・請求書 14", null, null);
            }

            // Categories outside Obtato14CategoryTable return null. Matching is case-sensitive.
            return null;
        }
    }
}
