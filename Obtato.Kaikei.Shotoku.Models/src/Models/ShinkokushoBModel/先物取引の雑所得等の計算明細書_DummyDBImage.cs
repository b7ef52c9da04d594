/*
 * Fills the futures-trading miscellaneous-income statement of a 申告書B with maximum-width dummy
 * values from the DummyDataGenerator helpers. Get申告書B hands each field to GetStringItem,
 * GetDecimalItem or GetDateTimeItem. These helpers overwrite every existing slot in place and add
 * none.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using System;
    using Obtato.Kaikei.Shotoku.Data;
    /// <summary>
    /// モデルに送る雑所得等の計算明細書のダミー。
    /// </summary>
    [Serializable]
    public class 先物取引の雑所得等の計算明細書_DummyDBImage : DummyDataGenerator
    {
        /// <summary>
        /// 申告書Ｂのオブジェクトをもらって、そこに必要なら値を書き足して返す。
        /// </summary>
        /// <param name="data">申告書Ｂ</param>
        public void Get申告書B(申告書B_V2_0 data)
        {
            // data must convert through AsV100; the statement object is edited in place and
            // nothing is returned.
            申告書BSakimonoMeisai 雑所得明細書 = data.AsV100().SakimonoMeisai;

            // One fixed timestamp is written into every settlement-date slot.
            DateTime 日付_年度未定のため2014と仮置き = new DateTime(2018, 12, 31, 23, 59, 59);

            // The income category is set to the enum member whose underlying value is 0.
            雑所得明細書.所得区分 = (先物取引計算明細書所得区分)0;
            this.GetStringItem(雑所得明細書.種類, 18);
            this.GetStringItem(雑所得明細書.決済の方法, 12);

            this.GetDateTimeItem(雑所得明細書.決済年月日, 日付_年度未定のため2014と仮置き);

            this.GetDecimalItem(雑所得明細書.数量, 0, 12, 13);
            this.GetDecimalItem(雑所得明細書.差金等決済に係る利益又は損失の額, 0, 12, 13);
            this.GetDecimalItem(雑所得明細書.譲渡による収入金額, 0, 12, 13);
            this.GetDecimalItem(雑所得明細書.その他の収入, 0, 12, 13);
            // Total rows get wider dummies than detail rows: 13 digits per slot here, and 14 and
            // 15 digits for the two grand totals below.
            this.GetDecimalItem(雑所得明細書.総収入金額_計, 0, 13, 13);

            this.GetDecimalItem(雑所得明細書.手数料等, 0, 12, 13);
            this.GetDecimalItem(雑所得明細書.項目2に係る取得費, 0, 12, 13);
            // Only these three expense items get a 12-character item name; the fixed items pass a
            // name length of 0.
            this.GetDecimalItem(雑所得明細書.その他の経費7, 12, 12, 13);
            this.GetDecimalItem(雑所得明細書.その他の経費8, 12, 12, 13);
            this.GetDecimalItem(雑所得明細書.その他の経費9, 12, 12, 13);
            this.GetDecimalItem(雑所得明細書.その他の経費_小計, 0, 13, 13);
            this.GetDecimalItem(雑所得明細書.必要経費等_計, 0, 13, 14);

            this.GetDecimalItem(雑所得明細書.所得金額, 0, 14, 15);
        }

        /// <summary>
        /// 文字列アイテムのダミー
        /// </summary>
        /// <param name="item">String配列を持つ、申告書Bの情報</param>
        /// <param name="stringLength">出力したい文字列の長さ</param>
        private void GetStringItem(System.Collections.ObjectModel.ObservableCollection<string> item, int stringLength)
        {
            // Only existing slots are overwritten, so an empty collection stays empty.
            for (int i = 0; i < item.Count; i++)
            {
                item[i] = DummyMaxFullString(stringLength);
            }
        }

        /// <summary>
        /// decimalアイテムのダミー
        /// </summary>
        /// <param name="item">decimal配列を持つ、申告書Bの情報</param>
        /// <param name="nameLength">項目名の長さ</param>
        /// <param name="elementLength">各欄の桁数</param>
        /// <param name="goukeiLength">合計欄の桁数</param>
        private void GetDecimalItem(申告書BSakimonoMeisaiItem item, int nameLength, int elementLength, int goukeiLength)
        {
            // elementLength sizes each 本書き and 外書き slot, and goukeiLength sizes the two totals.
            // For example, (0, 12, 13) gives 12-digit slots and 13-digit totals.
            item.項目名 = DummyMaxFullString(nameLength);
            for (int i = 0; i < item.本書き.Count; i++)
            {
                item.本書き[i] = DummyMaxDecimal(elementLength);
            }
            for (int i = 0; i < item.外書き.Count; i++)
            {
                item.外書き[i] = DummyMaxDecimal(elementLength);
            }
            item.本書き合計 = DummyMaxDecimal(goukeiLength);
            item.外書き合計 = DummyMaxDecimal(goukeiLength);
        }

        /// <summary>
        /// Dateアイテムのダミー
        /// </summary>
        private void GetDateTimeItem(System.Collections.ObjectModel.ObservableCollection<DateTime?> item, DateTime datetime)
        {
            for (int i = 0; i < item.Count; i++)
            {
                item[i] = datetime;
            }
        }
    }
}
