/*
 * Maps 青色申告決算書_不動産所得用 data onto the 申告書Ｂ second-sheet figures. It serves either as the main model
 * or nested inside the general and 農業 blue models for a 兼業 return. SetupData stores the form and
 * 控除額設定, and the getters then return 不動産 income and 所得金額 from Page1. They pick the 兼業-specific
 * deduction fields when 控除額設定.不動産兼業か is set. The 営業等 and 農業 figures are always null, and the
 * land-debt interest figure is released only when 不動産 所得金額 is a loss.
 */
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
using static Obtato.Kaikei.Shotoku.Data.申告設定;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告書Ｂ・第二表画面 :外部データModel(青色申告決算書_不動産所得用)
    /// </summary>
    public class 外部データ_青色申告決算書_不動産所得用_Model : 外部データ_Model_Base
    {
        #region private 変数..
        private Data.青色申告決算書_不動産所得用 _青色不動産;
        private Data.申告設定.控除額設定 _控除額設定;
        #endregion

        #region 外部データ_青色申告決算書_不動産所得用_Model :コンストラクタ
        /// <summary>
        /// Model Constructor
        /// </summary>
        /// <param name="accInfo"></param>
        public 外部データ_青色申告決算書_不動産所得用_Model(決算情報 accInfo) : base(accInfo)
        {
            _青色不動産 = null;
            _表示設定 = null;
            _控除額設定 = null;
        }
        #endregion

        #region 外部データ_青色申告決算書_不動産所得用_Model : インターフェース定義..
        /// <summary>
        /// データセット
        /// </summary>
        /// <param name="data"></param>
        public override void SetupData(Data.所得税申告書 data)
        {
            base.SetupData(data);

            _青色不動産 = data.青色申告決算書_不動産所得用;
            _控除額設定 = data.控除額設定;
        }

        /// <summary>
        /// 不動産所得
        /// </summary>
        /// <returns></returns>
        public override bool Is不動産所得()
        {
            // Always true, regardless of is不動産兼業.
            return true;
        }

        /// <summary>
        /// 申告書基本情報クラスを取得する。
        /// </summary>
        /// <returns></returns>
        public override 申告書基本情報 Get申告書基本情報()
        {
            var info = new 申告書基本情報();

            if (_青色不動産 == null || _表示設定 == null)
                return info;

	        info.提出年月日 = _青色不動産.提出年月日;
	        info.事業主所在地_01 = _青色不動産.Page1.住所_01.Value;
	        info.事業主所在地_02 = _青色不動産.Page1.住所_02.Value;
	        // Business address and trade name come from 事業所情報 rather than the form, and the
	        // business phone parts are left as empty strings.
	        info.事業所所在地_01 = 事業所情報.住所1;
	        info.事業所所在地_02 = 事業所情報.住所2;
	        info.フリガナ = _青色不動産.Page1.フリガナ.Value;
	        info.氏名 = _青色不動産.Page1.氏名.Value;
	        // 職業 is read from the form's 職業 field, where the other forms use 業種名.
	        info.職業 = _青色不動産.Page1.職業.Value;
	        info.屋号 = 事業所情報.屋号;
	        info.電話番号_自宅_市外局番 = _青色不動産.Page1.電話番号_市外局番.Value;
	        info.電話番号_自宅_市内局番 = _青色不動産.Page1.電話番号_市内局番.Value;
	        info.電話番号_自宅_加入者番号 = _青色不動産.Page1.電話番号_加入者番号.Value;
	        info.電話番号_事業所_市外局番 = string.Empty;
	        info.電話番号_事業所_市内局番 = string.Empty;
	        info.電話番号_事業所_加入者番号 = string.Empty;
	        info.事業主番号 = _青色不動産.事業主番号;
	        info.税理士_氏名 = _青色不動産.Page1.依頼税理士等_名称.Value;
	        info.税理士_電話番号_市外局番 = _青色不動産.Page1.依頼税理士等_電話番号_市外局番.Value;
	        info.税理士_電話番号_市内局番 = _青色不動産.Page1.依頼税理士等_電話番号_市内局番.Value;
	        info.税理士_電話番号_加入者番号 = _青色不動産.Page1.依頼税理士等_電話番号_加入者番号.Value;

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
            // Without settings the result is null. When 不動産兼業か is true, 不動産兼業時控除額 is returned even
            // if 控除額 is also filled.
            if (_控除額設定 == null)
                return null;

	        return _控除額設定.不動産兼業か 
			     ? _控除額設定.不動産兼業時控除額 
			     : _控除額設定.控除額;
        }

        /// <summary>
        /// 不動産青色申告特別控除額を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get不動産青色申告特別控除額()
        {
            // Returns the same value as Get青色申告特別控除額; the parent blue models call this to get the
            // 不動産 part.
            return Get青色申告特別控除額();
        }

        /// <summary>
        /// 青色申告特別控除前の所得金額を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get青色申告特別控除前の所得金額()
        {
            if (_控除額設定 == null)
                return null;

            // Uses the same switch as the deduction, so 兼業 returns read 不動産兼業時控除前の所得金額.
            return _控除額設定.不動産兼業か 
			     ? _控除額設定.不動産兼業時控除前の所得金額 
			     : _控除額設定.控除前の所得金額;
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
            return null;
        }

        /// <summary>
        /// 申告書「収入金額等」-「不動産」を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get収入金額等_不動産()
        {
            // 収入金額等 不動産 is 損益金額_04, and 所得金額 不動産 is 損益金額_23 of Page1.
            return _青色不動産 == null ? null : _青色不動産.Page1.損益金額_04;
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
            return null;
        }

        /// <summary>
        /// 申告書「所得金額」-「不動産」を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get所得金額_不動産()
        {
            return _青色不動産 == null ? null : _青色不動産.Page1.損益金額_23;
        }

        /// <summary>
        /// 土地等を取得するために要した負債の利子の額を取得する。
        /// </summary>
        /// <returns></returns>
        public override decimal? Get土地等を取得するために要した負債の利子の額()
        {
            if (_青色不動産 == null)
                return null;

            // Reuses Get所得金額_不動産, that is 損益金額_23, and returns 損益金額_24 only when that amount's
            // IsMinus is true. For example, 23 = -500000 gives 24, while 23 = 300000 gives null.
            Amount rieki = (Amount)this.Get所得金額_不動産();
            if (rieki.IsMinus == false)
                return null;

            return _青色不動産.Page1.損益金額_24;
        }

        /// <summary>
        /// 事業専従者 給与 (内訳) を取得する
        /// </summary>
        /// <returns></returns>
        public override List<申告書B_ダイアログ事業専従者専従者給与内訳> Get専従者給与内訳()
        {
            var objs = new List<申告書B_ダイアログ事業専従者専従者給与内訳>();
            // An unset form yields an empty list, never null.
            if (_青色不動産 == null)
                return objs;

            var senjyu = _青色不動産.Page2[0].専従者給与;
            // This form holds one 専従者 entry rather than a list, so the result has at most one row.
            // The row is added when any of the six fields is filled, the inverse of the skip test
            // in the other models.
            if (senjyu.氏名.Value.Trim().Length != 0 || senjyu.続柄.Value.Trim().Length != 0 ||
                    senjyu.従事月数 != null || senjyu.年齢 != null || senjyu.合計 != null || senjyu.源泉徴収税額 != null)
            {
                var p = new 申告書B_ダイアログ事業専従者専従者給与内訳();

                p.氏名.Value = senjyu.氏名.Value.Trim();
                p.従事月数 = senjyu.従事月数;
                p.続柄.Value = senjyu.続柄.Value.Trim();
                p.専従者給与額 = senjyu.合計;
                objs.Add(p);
            }

            return objs;
        }
        #endregion
    }
}
