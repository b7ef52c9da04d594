/*
 * Maps 青色申告決算書_農業所得用 data and 控除額設定 onto the 申告書Ｂ second-sheet figures, with 農業 in place of 営業等.
 * 収入金額等 and 所得金額 for 農業 come from Page1, while the 営業等 getters always return null. For a 兼業 return
 * the constructor builds a nested blue 不動産所得用 model, and SetupData hands it the same 所得税申告書. The
 * 不動産 figures, the 不動産 deduction, its validity flag and the extra 専従者 rows are delegated to that
 * model. Form-based getters return null or empty results until SetupData assigns the data.
 */
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
using static Obtato.Kaikei.Shotoku.Data.申告設定;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告書Ｂ・第二表画面 :外部データModel(青色申告決算書_農業所得用)
    /// </summary>
    public class 外部データ_青色申告決算書_農業所得用_Model : 外部データ_Model_Base
    {
        #region private 変数..
        private Data.青色申告決算書_農業所得用 _青色農業;
        private Data.申告設定.控除額設定 _控除額設定;
        /// <summary>
        /// Set only when the constructor sees is不動産兼業; without it, the 不動産 getters fall back to
        /// null.
        /// </summary>
        private 外部データ_青色申告決算書_不動産所得用_Model _青色不動産;
        #endregion

        #region 外部データ_青色申告決算書_農業所得用_Model : コンストラクタ
        /// <summary>
        /// Model Constructor
        /// </summary>
        /// <param name="accInfo"></param>
        public 外部データ_青色申告決算書_農業所得用_Model(決算情報 accInfo)
            : base(accInfo)
        {
            _青色農業 = null;
            _青色不動産 = null;
            _表示設定 = null;
            _控除額設定 = null;

            if (accInfo.is不動産兼業)
            {
                _青色不動産 = new 外部データ_青色申告決算書_不動産所得用_Model(accInfo);
            }
        }
        #endregion

        #region 外部データ_青色申告決算書_農業所得用_Model : インターフェース定義..
        /// <summary>
        /// データセット
        /// </summary>
        /// <param name="data"></param>
        public override void SetupData(Data.所得税申告書 data)
        {
            base.SetupData(data);

            _青色農業 = data.青色申告決算書_農業所得用;
            // The same settings object is also read by the nested model inside its own SetupData
            // call below.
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

            // An empty info object is returned until both the form and _表示設定 are set.
            if (_青色農業 == null || _表示設定 == null)
                return info;

            info.提出年月日 = _青色農業.提出年月日;
            info.事業主所在地_01 = _青色農業.Page1.住所_01.Value;
            info.事業主所在地_02 = _青色農業.Page1.住所_02.Value;
            // The business address comes from 事業所情報, the trade name from 農園名, and the business
            // phone parts are left empty.
            info.事業所所在地_01 = 事業所情報.住所1;
            info.事業所所在地_02 = 事業所情報.住所2;
            info.フリガナ = _青色農業.Page1.フリガナ.Value;
            info.氏名 = _青色農業.Page1.氏名.Value;
            info.職業 = _青色農業.Page1.業種名.Value;
            info.屋号 = _青色農業.Page1.農園名.Value;
            info.電話番号_自宅_市外局番 = _青色農業.Page1.電話番号_自宅_市外局番.Value;
            info.電話番号_自宅_市内局番 = _青色農業.Page1.電話番号_自宅_市内局番.Value;
            info.電話番号_自宅_加入者番号 = _青色農業.Page1.電話番号_自宅_加入者番号.Value;
            info.電話番号_事業所_市外局番 = string.Empty;
            info.電話番号_事業所_市内局番 = string.Empty;
            info.電話番号_事業所_加入者番号 = string.Empty;
            info.事業主番号 = _青色農業.事業主番号;
            info.税理士_氏名 = _青色農業.Page1.依頼税理士等_名称.Value;
            info.税理士_電話番号_市外局番 = _青色農業.Page1.依頼税理士等_電話番号_市外局番.Value;
            info.税理士_電話番号_市内局番 = _青色農業.Page1.依頼税理士等_電話番号_市内局番.Value;
            info.税理士_電話番号_加入者番号 = _青色農業.Page1.依頼税理士等_電話番号_加入者番号.Value;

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
            // Reads 控除額 without the 不動産兼業か switch that the nested model applies.
            return _控除額設定 == null ? null : _控除額設定.控除額;
        }

        /// <summary>
        /// 不動産青色申告特別控除額を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get不動産青色申告特別控除額()
        {
            if (is不動産兼業 && _青色不動産 != null)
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
            return null;
        }

        /// <summary>
        /// 申告書「収入金額等」-「農業」を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get収入金額等_農業()
        {
            // 損益金額_07 feeds 収入金額等 農業, and 損益金額_48 feeds 所得金額 農業.
            return _青色農業 == null ? null : _青色農業.Page1.損益金額_07;
        }

        /// <summary>
        /// 申告書「収入金額等」-「不動産」を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get収入金額等_不動産()
        {
            // The delegated 不動産 figures come from 損益金額_04 and _23 on the nested model's own form,
            // independent of the 農業 figures.
            if (is不動産兼業 && _青色不動産 != null)
                return _青色不動産.Get収入金額等_不動産();

            return null;
        }

        /// <summary>
        /// 申告書「所得金額」-「営業等」を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get所得金額_営業等()
        {
            return null;
        }

        /// <summary>
        /// 申告書「所得金額」-「農業」を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get所得金額_農業()
        {
            return _青色農業 == null ? null : _青色農業.Page1.損益金額_48;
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
            // The nested model returns the interest only when 不動産 所得金額 is a loss, so a profitable
            // 不動産 side gives null here too.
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
            // The out flag defaults to true and is overwritten by the nested model's own check
            // only on a 兼業 return. The return value is this model's parameterless check.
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

            if (_青色農業 != null)
            foreach (var t in _青色農業.Page2[0].専従者給与)
            {
                // Same skip test as the general blue model: a row is dropped only when name and
                // relation trim to empty and all four numeric fields are null.
                if (t.氏名.Value.Trim().Length == 0 && t.続柄.Value.Trim().Length == 0 &&
                    t.従事月数 == null && t.年齢 == null && t.合計 == null && t.源泉徴収税額 == null)
                {
                    continue;
                }

                var p = new 申告書B_ダイアログ事業専従者専従者給与内訳();

                p.氏名.Value = t.氏名.Value.Trim();
                p.従事月数 = t.従事月数;
                p.続柄.Value = t.続柄.Value.Trim();
                // 合計 becomes the dialog's salary amount.
                p.専従者給与額 = t.合計;
                objs.Add(p);
            }


            // The 不動産 form's row, of which there is at most one, is appended last.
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
