/*
 * Maps the general-purpose 収支内訳書 data onto the 申告書Ｂ second-sheet figures that 外部データ_Model_Base
 * exposes. For a 兼業 return the constructor builds a nested 不動産所得用 model. SetupData hands both
 * models the same 所得税申告書, and the 不動産 getters and the 専従者 list defer to the nested model. Business
 * figures come from Page1[0] of 収支内訳書_一般用. On a 兼業 return, IsNull転記 releases the 営業等 and 不動産
 * figures together or not at all. The blue-return deduction getters and the 農業 getters always
 * return null, and the form-based getters read only what SetupData has assigned.
 */
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
using static Obtato.Kaikei.Shotoku.Data.申告設定;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告書Ｂ・第二表画面 :外部データModel(収支内訳書_一般用)
    /// </summary>
    public class 外部データ_収支内訳書_一般用_Model : 外部データ_Model_Base
    {
        #region private 変数..
        /// <summary>
        /// Form data for this model; it is null until SetupData assigns it, and every member that
        /// reads it checks for null first.
        /// </summary>
        private Data.収支内訳書_一般用 _白色一般;
        /// <summary>
        /// Created only in the constructor and only for a 兼業 return; otherwise it stays null and
        /// the 不動産 getters return null.
        /// </summary>
        private 外部データ_収支内訳書_不動産所得用_Model _白色不動産;
        #endregion

        #region 外部データ_収支内訳書_一般用_Model : コンストラクタ
        /// <summary>
        /// Model Constructor
        /// </summary>
        /// <param name="accInfo"></param>
        public 外部データ_収支内訳書_一般用_Model(決算情報 accInfo) : base(accInfo)
        {
            _白色一般 = null;
            _白色不動産 = null;
            _表示設定 = null;

            if (accInfo.is不動産兼業)
            {
                _白色不動産 = new 外部データ_収支内訳書_不動産所得用_Model(accInfo);
            }
        }
        #endregion

        #region 外部データ_収支内訳書_一般用_Model : private 処理..
        /// <summary>
        /// 転記チェック
        /// </summary>
        /// <returns></returns>
        private bool IsNull転記()
        {
            // Without 兼業 there is no second form to match, so transfer is never blocked.
            if (is不動産兼業 == false)
                return false;

            // On a 兼業 return, a missing 損益金額_04 on this form or a missing 不動産 income on the nested
            // model returns true, and the 営業等 and 不動産 getters then all return null. For example,
            // 04 = 1200000 with no 不動産 income yields null for both.
            if (_白色一般 != null)
            {
                if(!_白色一般.Page1[0].損益金額_04.HasValue)
                {
                    return true;
                }
            }

            if (_白色不動産 != null)
            {
                if (!_白色不動産.Get収入金額等_不動産().HasValue)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region 外部データ_収支内訳書_一般用_Model : インターフェース定義..
        /// <summary>
        /// データセット
        /// </summary>
        /// <param name="data"></param>
        public override void SetupData(Data.所得税申告書 data)
        {
            // Base setup runs first, and then the nested model receives the same data object.
            base.SetupData(data);

            _白色一般 = data.収支内訳書_一般用;

            if (is不動産兼業 && _白色不動産 != null)
            {
                _白色不動産.SetupData(data);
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

            // An empty info object is returned until both the form data and _表示設定 are set, and the
            // constructor clears both.
            if (_白色一般 == null || _表示設定 == null)
                return info;

            info.提出年月日 = _白色一般.提出年月日;
            info.事業主所在地_01 = _白色一般.Page1[0].住所_01.Value;
            info.事業主所在地_02 = _白色一般.Page1[0].住所_02.Value;
            info.事業所所在地_01 = _白色一般.Page1[0].事業所所在地_01.Value;
            info.事業所所在地_02 = _白色一般.Page1[0].事業所所在地_02.Value;
            info.フリガナ = _白色一般.Page1[0].フリガナ.Value;
            info.氏名 = _白色一般.Page1[0].氏名.Value;
            info.職業 = _白色一般.Page1[0].業種名.Value;
            info.屋号 = _白色一般.Page1[0].屋号.Value;
            info.電話番号_自宅_市外局番 = _白色一般.Page1[0].電話番号_自宅_市外局番.Value;
            info.電話番号_自宅_市内局番 = _白色一般.Page1[0].電話番号_自宅_市内局番.Value;
            info.電話番号_自宅_加入者番号 = _白色一般.Page1[0].電話番号_自宅_加入者番号.Value;
            info.電話番号_事業所_市外局番 = _白色一般.Page1[0].電話番号_事業所_市外局番.Value;
            info.電話番号_事業所_市内局番 = _白色一般.Page1[0].電話番号_事業所_市内局番.Value;
            info.電話番号_事業所_加入者番号 = _白色一般.Page1[0].電話番号_事業所_加入者番号.Value;
            // Here 事業主番号 is read from the page, whereas the blue-return models read it from the
            // form object.
            info.事業主番号 = _白色一般.Page1[0].事業主番号;
            info.税理士_氏名 = _白色一般.Page1[0].依頼税理士等_名称.Value;
            info.税理士_電話番号_市外局番 = _白色一般.Page1[0].依頼税理士等_電話番号_市外局番.Value;
            info.税理士_電話番号_市内局番 = _白色一般.Page1[0].依頼税理士等_電話番号_市内局番.Value;
            info.税理士_電話番号_加入者番号 = _白色一般.Page1[0].依頼税理士等_電話番号_加入者番号.Value;

            // The mobile phone parts come from _表示設定, not from the form.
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
            // This form type supplies no blue-return deduction, so the value is always null.
            return null;
        }

        /// <summary>
        /// 不動産青色申告特別控除額を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get不動産青色申告特別控除額()
        {
            return null;
        }

        /// <summary>
        /// 申告書「収入金額等」-「営業等」を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get収入金額等_営業等()
        {
            // The value is 損益金額_04 of the first page, and IsNull転記 can suppress it on a 兼業 return.
            if (_白色一般 == null || this.IsNull転記())
                return null;

            return _白色一般.Page1[0].損益金額_04;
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
            // The pairing check runs before delegation, so a missing 04 on this form also hides
            // the nested 不動産 figure.
            if (this.IsNull転記())
                return null;

            if (is不動産兼業 && _白色不動産 != null)
                return _白色不動産.Get収入金額等_不動産();

            return null;
        }

        /// <summary>
        /// 申告書「所得金額」-「営業等」を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get所得金額_営業等()
        {
            if (_白色一般 == null || this.IsNull転記())
                return null;

            // 所得金額 uses 損益金額_21, under the same null rules as the 収入金額等 getter.
            return _白色一般.Page1[0].損益金額_21;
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
            if (this.IsNull転記())
                return null;

            if (is不動産兼業 && _白色不動産 != null)
                return _白色不動産.Get所得金額_不動産();

            return null;
        }

        /// <summary>
        /// 土地等を取得するために要した負債の利子の額を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get土地等を取得するために要した負債の利子の額()
        {
            if (this.IsNull転記())
                return null;

            if (is不動産兼業 && _白色不動産 != null)
                return _白色不動産.Get土地等を取得するために要した負債の利子の額();

            return null;
        }

        /// <summary>
        /// 事業専従者 給与 (内訳) を取得する
        /// </summary>
        /// <returns></returns>
        public override List<申告書B_ダイアログ事業専従者専従者給与内訳> Get専従者給与内訳()
        {
            var objs = new List<申告書B_ダイアログ事業専従者専従者給与内訳>();

            if (_白色一般 != null)
            foreach (var t in _白色一般.Page1[0].事業専従者)
            {
                // A row is skipped only when its name and relation are blank after trimming and
                // both 従事月数 and 年齢 are null, so a row with just an age still counts. 専従者給与額 is not
                // copied from this form.
                if (t.氏名.Value.Trim().Length == 0 && t.続柄.Value.Trim().Length == 0 &&
                    t.従事月数 == null && t.年齢 == null)
                {
                    continue;
                }

                var p = new 申告書B_ダイアログ事業専従者専従者給与内訳();

                p.氏名.Value = t.氏名.Value.Trim();
                p.従事月数 = t.従事月数;
                p.続柄.Value = t.続柄.Value.Trim();
                objs.Add(p);
            }

            // On a 兼業 return the nested model's rows are appended after this form's rows.
            if (is不動産兼業)
            {
                var tmp = _白色不動産.Get専従者給与内訳();
                objs.AddRange(tmp);
            }

            return objs;
        }
        #endregion
    }
}
