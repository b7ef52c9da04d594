/*
 * Supplies the white-return real-estate income statement (収支内訳書_不動産所得用) to the return as external
 * data. SetupData must run first to take the statement from the loaded 所得税申告書; until then each
 * getter that reads it returns null or an empty result. Amounts and personal details come from the
 * first entry of the statement's Page1. Blue-return deductions and the business and farming
 * amounts are reported as null.
 */
using System;
using System.Collections.Generic;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Toolkit;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 外部データ_収支内訳書_不動産所得用_Model : 外部データ_Model_Base
    {
        /// <summary>
        /// Set by SetupData; each reader checks it for null, so a model that was never set up
        /// returns null or an empty result.
        /// </summary>
        private 収支内訳書_不動産所得用 _白色不動産 = null;

        public 外部データ_収支内訳書_不動産所得用_Model(決算情報 accInfo) : base(accInfo)
        {
            // Display settings start out null; Get申告書基本情報 fills its fields only when both they and
            // the statement are present.
            _表示設定 = null;
        }

        public override void SetupData(所得税申告書 data)
        {
            base.SetupData(data);
            _白色不動産 = data.収支内訳書_不動産所得用;
        }

        public override bool Is不動産所得() { return true; }

        public override 申告書基本情報 Get申告書基本情報()
        {
            申告書基本情報 result = new 申告書基本情報();

            // Otherwise an empty 申告書基本情報 is returned. Names, home address, home phone and tax
            // accountant come from the statement, the office address and trade name from 事業所情報,
            // and mobile numbers from the display settings; office phone parts are set to empty
            // strings.
            if (_白色不動産 != null && _表示設定 != null)
            {
                result.提出年月日 = _白色不動産.提出年月日;

                result.事業主所在地_01 = _白色不動産.Page1[0].住所_01.Value;
                result.事業主所在地_02 = _白色不動産.Page1[0].住所_02.Value;
                result.事業所所在地_01 = 事業所情報.住所1;
                result.事業所所在地_02 = 事業所情報.住所2;
                result.フリガナ = _白色不動産.Page1[0].フリガナ.Value;
                result.氏名 = _白色不動産.Page1[0].氏名.Value;
                result.職業 = _白色不動産.Page1[0].職業.Value;
                result.屋号 = 事業所情報.屋号;

                result.電話番号_自宅_市外局番 = _白色不動産.Page1[0].電話番号_自宅_市外局番.Value;
                result.電話番号_自宅_市内局番 = _白色不動産.Page1[0].電話番号_自宅_市内局番.Value;
                result.電話番号_自宅_加入者番号 = _白色不動産.Page1[0].電話番号_自宅_加入者番号.Value;
                result.電話番号_事業所_市外局番 = string.Empty;
                result.電話番号_事業所_市内局番 = string.Empty;
                result.電話番号_事業所_加入者番号 = string.Empty;

                result.事業主番号 = _白色不動産.Page1[0].事業主番号;

                result.税理士_氏名 = _白色不動産.Page1[0].依頼税理士等_名称.Value;
                result.税理士_電話番号_市外局番 = _白色不動産.Page1[0].依頼税理士等_電話番号_市外局番.Value;
                result.税理士_電話番号_市内局番 = _白色不動産.Page1[0].依頼税理士等_電話番号_市内局番.Value;
                result.税理士_電話番号_加入者番号 = _白色不動産.Page1[0].依頼税理士等_電話番号_加入者番号.Value;

                result.電話番号_携帯_市外局番 = _表示設定.携帯電話番号1;
                result.電話番号_携帯_市内局番 = _表示設定.携帯電話番号2;
                result.電話番号_携帯_加入者番号 = _表示設定.携帯電話番号3;
            }

            return result;
        }

        public override decimal? Get青色申告特別控除額() { return null; }

        /// <summary>
        /// Defers to the general blue deduction, so both return null.
        /// </summary>
        public override decimal? Get不動産青色申告特別控除額() { return Get青色申告特別控除額(); }

        public override decimal? Get収入金額等_営業等() { return null; }

        public override decimal? Get収入金額等_農業() { return null; }

        public override decimal? Get収入金額等_不動産()
        {
            if (_白色不動産 == null)
            {
                return null;
            }

            return _白色不動産.Page1[0].損益金額_05;
        }

        public override decimal? Get所得金額_営業等() { return null; }

        public override decimal? Get所得金額_農業() { return null; }

        public override decimal? Get所得金額_不動産()
        {
            if (_白色不動産 == null)
            {
                return null;
            }

            return _白色不動産.Page1[0].損益金額_15;
        }

        public override decimal? Get土地等を取得するために要した負債の利子の額()
        {
            if (_白色不動産 == null)
            {
                return null;
            }

            // Interest is reported only when real-estate income is negative; a zero or positive
            // income gives null.
            Amount 不動産所得 = (Amount)Get所得金額_不動産();
            if (!不動産所得.IsMinus)
            {
                return null;
            }

            return _白色不動産.Page1[0].損益金額_16;
        }

        public override List<申告書B_ダイアログ事業専従者専従者給与内訳> Get専従者給与内訳()
        {
            List<申告書B_ダイアログ事業専従者専従者給与内訳> result = new List<申告書B_ダイアログ事業専従者専従者給与内訳>();
            if (_白色不動産 == null)
            {
                return result;
            }

            foreach (var member in _白色不動産.Page1[0].事業専従者)
            {
                // Rows whose trimmed name and relationship are blank and whose months and age are
                // both null are skipped; age only decides whether a row counts and is not copied
                // into the item.
                if (member.氏名.Value.Trim().Length == 0 &&
                    member.続柄.Value.Trim().Length == 0 &&
                    member.従事月数 == null && member.年齢 == null)
                {
                    continue;
                }

                var item = new 申告書B_ダイアログ事業専従者専従者給与内訳();
                item.氏名.Value = member.氏名.Value.Trim();
                item.従事月数 = member.従事月数;
                item.続柄.Value = member.続柄.Value.Trim();
                result.Add(item);
            }

            return result;
        }
    }
}
