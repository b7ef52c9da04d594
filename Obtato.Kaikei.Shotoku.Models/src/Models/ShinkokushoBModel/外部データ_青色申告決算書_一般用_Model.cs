/*
 * Maps 青色申告決算書_一般用 data, together with the shared 控除額設定, onto the figures 外部データ_Model_Base exposes
 * for the 申告書Ｂ second sheet. For a 兼業 return the constructor builds a nested blue 不動産所得用 model,
 * and SetupData passes it the same 所得税申告書. The 不動産 figures, the 不動産 deduction, its validity flag
 * and the extra 専従者 rows all come from that nested model. 営業等 income and 所得金額 come from Page1,
 * deduction figures from 控除額設定, and 専従者 rows from Page2[0]. Unlike the white-form model, 営業等 and
 * 不動産 figures are returned independently, with no check that both are present.
 */
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
using static Obtato.Kaikei.Shotoku.Data.申告設定;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告書Ｂ・第二表画面 :外部データModel(青色申告決算書_一般用)
    /// </summary>
    public class 外部データ_青色申告決算書_一般用_Model : 外部データ_Model_Base
    {
        #region private 変数..
        private Data.青色申告決算書_一般用 _青色一般;
        /// <summary>
        /// Deduction settings taken from the same 所得税申告書. The nested 不動産 model reads this object
        /// too, but may pick its 不動産兼業時 fields instead.
        /// </summary>
        private Data.申告設定.控除額設定 _控除額設定;
        /// <summary>
        /// This model exists only for a 兼業 return, and every 不動産 getter returns null without it.
        /// </summary>
        private 外部データ_青色申告決算書_不動産所得用_Model _青色不動産;
        #endregion

        #region 外部データ_青色申告決算書_一般用_Model : コンストラクタ
        /// <summary>
        /// Model Constructor
        /// </summary>
        /// <param name="accInfo"></param>
        public 外部データ_青色申告決算書_一般用_Model(決算情報 accInfo) : base(accInfo)
        {
            _青色一般 = null;
            _青色不動産 = null;
            _表示設定 = null;
            _控除額設定 = null;

            if (accInfo.is不動産兼業)
            {
                _青色不動産 = new 外部データ_青色申告決算書_不動産所得用_Model(accInfo);
            }
        }
        #endregion

        #region 外部データ_青色申告決算書_一般用_Model : インターフェース定義..
        /// <summary>
        /// データセット
        /// </summary>
        /// <param name="data"></param>
        public override void SetupData(Data.所得税申告書 data)
        {
            base.SetupData(data);

            _青色一般 = data.青色申告決算書_一般用;
            _控除額設定 = data.控除額設定;

            if (is不動産兼業 && _青色不動産 != null)
            {
                _青色不動産.SetupData(data);
            }
        }

        /// <summary>
        /// 不動産所得
        /// </summary>
        /// <returns></returns>
        public override bool Is不動産所得()
        {
            return is不動産兼業;
        }

        /// <summary>
        /// 申告書基本情報クラスを取得する。
        /// </summary>
        /// <returns></returns>
        public override 申告書基本情報 Get申告書基本情報()
        {
            var info = new 申告書基本情報();

            // Both the form and _表示設定 must be set; otherwise an empty info object is returned.
            if (_青色一般 == null || _表示設定 == null)
                return info;

            info.提出年月日 = _青色一般.提出年月日;
            // Page1 here is a single page, not indexed like the white form's Page1[0].
            info.事業主所在地_01 = _青色一般.Page1.住所_01.Value;
            info.事業主所在地_02 = _青色一般.Page1.住所_02.Value;
            info.事業所所在地_01 = _青色一般.Page1.事業所所在地_01.Value;
            info.事業所所在地_02 = _青色一般.Page1.事業所所在地_02.Value;
            info.フリガナ = _青色一般.Page1.フリガナ.Value;
            info.氏名 = _青色一般.Page1.氏名.Value;
            info.職業 = _青色一般.Page1.業種名.Value;
            info.屋号 = _青色一般.Page1.屋号.Value;
            info.電話番号_自宅_市外局番 = _青色一般.Page1.電話番号_自宅_市外局番.Value;
            info.電話番号_自宅_市内局番 = _青色一般.Page1.電話番号_自宅_市内局番.Value;
            info.電話番号_自宅_加入者番号 = _青色一般.Page1.電話番号_自宅_加入者番号.Value;
            info.電話番号_事業所_市外局番 = _青色一般.Page1.電話番号_事業所_市外局番.Value;
            info.電話番号_事業所_市内局番 = _青色一般.Page1.電話番号_事業所_市内局番.Value;
            info.電話番号_事業所_加入者番号 = _青色一般.Page1.電話番号_事業所_加入者番号.Value;
            // 事業主番号 is read from the form object, not from Page1.
            info.事業主番号 = _青色一般.事業主番号;
            info.税理士_氏名 = _青色一般.Page1.依頼税理士等_名称.Value;
            info.税理士_電話番号_市外局番 = _青色一般.Page1.依頼税理士等_電話番号_市外局番.Value;
            info.税理士_電話番号_市内局番 = _青色一般.Page1.依頼税理士等_電話番号_市内局番.Value;
            info.税理士_電話番号_加入者番号 = _青色一般.Page1.依頼税理士等_電話番号_加入者番号.Value;

            info.電話番号_携帯_市外局番 = _表示設定.携帯電話番号1;
            info.電話番号_携帯_市内局番 = _表示設定.携帯電話番号2;
            info.電話番号_携帯_加入者番号 = _表示設定.携帯電話番号3;

            return info;
        }

        /// <summary>
        /// 青色申告特別控除額を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get青色申告特別控除額()
        {
            // This reads 控除額 directly, without the 不動産兼業か switch the nested 不動産 model applies. So
            // on a 兼業 return, this value and Get不動産青色申告特別控除額 can come from different settings
            // fields.
            return _控除額設定 == null ? null : _控除額設定.控除額;
        }

        /// <summary>
        /// 不動産青色申告特別控除額を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get不動産青色申告特別控除額()
        {
            if (is不動産兼業 &&  _青色不動産 !=  null)
                return _青色不動産.Get不動産青色申告特別控除額();

            return null;
        }

        /// <summary>
        /// 青色申告特別控除前の所得金額を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get青色申告特別控除前の所得金額()
        {
            return _控除額設定 == null ? null : _控除額設定.控除前の所得金額;
        }

        /// <summary>
        /// 申告書「収入金額等」-「営業等」を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get収入金額等_営業等()
        {
            // 損益金額_01 of Page1 feeds 収入金額等 営業等, while 所得金額 uses 損益金額_45.
            return _青色一般 == null ? null : _青色一般.Page1.損益金額_01;
        }

        /// <summary>
        /// 申告書「収入金額等」-「農業」を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get収入金額等_農業()
        {
            return null;
        }

        /// <summary>
        /// 申告書「収入金額等」-「不動産」を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get収入金額等_不動産()
        {
            if (is不動産兼業 &&  _青色不動産 != null)
                return _青色不動産.Get収入金額等_不動産();

            return null;
        }

        /// <summary>
        /// 申告書「所得金額」-「営業等」を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get所得金額_営業等()
        {
            return _青色一般 == null ? null : _青色一般.Page1.損益金額_45;
        }

        /// <summary>
        /// 申告書「所得金額」-「農業」を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get所得金額_農業()
        {
            return null;
        }

        /// <summary>
        /// 申告書「所得金額」-「不動産」を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get所得金額_不動産()
        {
            if (is不動産兼業 && _青色不動産 != null)
                return _青色不動産.Get所得金額_不動産();

            return null;
        }

        /// <summary>
        /// 土地等を取得するために要した負債の利子の額を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get土地等を取得するために要した負債の利子の額()
        {
            if (is不動産兼業 && _青色不動産 != null)
                return _青色不動産.Get土地等を取得するために要した負債の利子の額();

            return null;
        }

        /// <summary>
        /// 青色申告特別控除額が有効か判定する。
        /// </summary>
        /// <param name="isValid兼業控除額"></param>
        /// <returns></returns>
        public override bool IsValid青色申告特別控除額(out bool isValid兼業控除額)
        {
            // The out flag defaults to true and is replaced by the nested model's result only on a
            // 兼業 return. The return value comes from the parameterless overload for this model
            // itself, so a non-兼業 return yields (overload result, true).
            isValid兼業控除額 = true;

            if (is不動産兼業 && _青色不動産 != null)
            {
                isValid兼業控除額 = _青色不動産.IsValid青色申告特別控除額();
            }

            return IsValid青色申告特別控除額();            
        }

        /// <summary>
        /// 事業専従者 給与 (内訳) を取得する
        /// </summary>
        /// <returns></returns>
        public override List<申告書B_ダイアログ事業専従者専従者給与内訳> Get専従者給与内訳()
        {
            var objs = new List<申告書B_ダイアログ事業専従者専従者給与内訳>();

            if (_青色一般 != null)
            foreach (var t in _青色一般.Page2[0].専従者給与)
            {
                // A row is skipped only when all six fields are empty: name and relation blank
                // after trimming, and 従事月数, 年齢, 合計 and 源泉徴収税額 all null. A row that has only 源泉徴収税額
                // is kept.
                if (t.氏名.Value.Trim().Length == 0 && t.続柄.Value.Trim().Length == 0 &&
                    t.従事月数 == null && t.年齢 == null && t.合計 == null && t.源泉徴収税額 == null)
                {
                    continue;
                }

                var p = new 申告書B_ダイアログ事業専従者専従者給与内訳();

                p.氏名.Value = t.氏名.Value.Trim();
                p.従事月数 = t.従事月数;
                p.続柄.Value = t.続柄.Value.Trim();
                // 合計 becomes the salary amount on the dialog row.
                p.専従者給与額 = t.合計;
                objs.Add(p);
            }


            // Rows from the 不動産 form follow this form's rows in the result.
            if (is不動産兼業)
            {
                var tmp = _青色不動産.Get専従者給与内訳();
                objs.AddRange(tmp);
            }

            return objs;
        }
        #endregion
    }
}
