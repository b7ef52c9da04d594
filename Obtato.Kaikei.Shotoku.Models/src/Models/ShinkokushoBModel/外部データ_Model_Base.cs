/*
 * Holds the settings a return needs from the business's books: period dates, fiscal year, business
 * type (科目体系), blue or white filing (申告区分) and whether electronic books are on. The constructor
 * reads all of these once from 決算情報, and the getters only return them. SetupData copies display
 * settings and, for V2.0 data, form selection and office info out of the return data before a
 * sum-up. The virtual getters return null, an empty object or an empty list, so a subclass that
 * does not override one reports no value for it. IsValid青色申告特別控除額 works through two of those
 * getters, so it uses a subclass's amounts when it has them.
 */
using System;
using Obtato.App.Kaikei.Plugin.VelleVex;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 決算書のサマライザからの転記口を定義した外部データクラス
    /// </summary>
    public class 外部データ_Model_Base
    {

        // 事業所
        private DateTime _bop;
        private DateTime _eop;
        private int _年度;
        private bool _is不動産兼業;
        private 申告書B科目体系 _kamokuTaikei;

        // 申告者
        private 申告書B申告区分 _shinkokuKubun;

        public bool IsDenshiChoboOn { get; private set; }

        /// <summary>
        /// 外部データクラスのコンストラクタ
        /// </summary>
        public 外部データ_Model_Base(決算情報 accInfo) {

            _bop = accInfo.期首日;
            _eop = accInfo.期末日;

            _is不動産兼業 = accInfo.is不動産兼業;

            // 不動産 is checked before 農業, so if both flags are set the type is 不動産; any other case
            // becomes 一般.
            if (accInfo.is不動産) {
                _kamokuTaikei = 申告書B科目体系.不動産;
            }else if (accInfo.is農業) {
                _kamokuTaikei = 申告書B科目体系.農業;
            } else {
                _kamokuTaikei = 申告書B科目体系.一般;
            }

            if (accInfo.is青色) {
                _shinkokuKubun = 申告書B申告区分.青申;
            } else {
                _shinkokuKubun = 申告書B申告区分.白申;
            }
            // The year is derived from the period start, not the end. Calling .Value on a null
            // nullable result throws InvalidOperationException, and decimal.ToInt32 drops any
            // fraction.
            _年度 = decimal.ToInt32(DateUtility.DateToSeirekiNendo(_bop).Value); 

            // This starts as false; 申告書B_Model sets it before a sum-up through SumUpExternal(data,
            // isEtax) or LoadChohyoData.
            isEtax = false;

            IsDenshiChoboOn = accInfo.IsDenshiChoboOn;
        }
        
        /// <summary>
        /// 期首日を返す
        /// </summary>
        public DateTime 期首日 { get { return _bop; } }
        /// <summary>
        /// 期末日を返す
        /// </summary>
        public DateTime 期末日 { get { return _eop; } }

        /// <summary>
        /// 年度開始日の西暦を返す
        /// </summary>
        public int 年度 { get { return _年度; } }

        /// <summary>
        /// 不動産兼業かどうか
        /// </summary>
        public bool is不動産兼業 { get { return _is不動産兼業; } }

        /// <summary>
        /// 科目体系を返す
        /// </summary>
        public 申告書B科目体系 科目体系 { get { return _kamokuTaikei; } }

        /// <summary>
        /// 申告区分を返す
        /// </summary>
        public 申告書B申告区分 申告区分 { get { return _shinkokuKubun; } }
        
        /// <summary>
        /// e-Tax用のデータ出力かどうか
        /// </summary>
        public bool isEtax { get; set; }

        /// <summary>
        /// 帳票選択用データ
        /// </summary>
        public virtual 申告設定.帳票選択 帳票選択 { get; protected set; }

        public virtual 申告設定.事業所情報 事業所情報 { get; protected set; }

        protected 申告設定.表示設定 _表示設定 { get; set; }

        /// <summary>
        /// _表示設定 is only assigned in SetupData, so this getter needs SetupData to have run with
        /// non-null data first.
        /// </summary>
        public virtual MinusSignType マイナス値の表示 { get { return _表示設定.マイナス値の表示 ; } }

        /// <summary>
        /// 必要なシート内容をコピーしておく
        /// </summary>
        public virtual void SetupData(所得税申告書 data) {

            // Null input leaves every previously copied setting unchanged.
            if (data == null) {
                return;
            }

            _表示設定 = data.表示設定;

            // Only V2.0 data fills 帳票選択 and 事業所情報; for other types both keep their earlier values,
            // which are null on a new instance.
            if (data is 所得税申告書_V2_0) {

                帳票選択 = data.AsV20().帳票選択;
                事業所情報 = data.AsV20().事業所情報;

            }

        }

        public virtual bool Is不動産所得() {
            return false;
        }

        /// <summary>
        /// 申告書B情報を取得する
        /// </summary>
        public virtual 申告書基本情報 Get申告書基本情報() {
            return new 申告書基本情報();
        }

        /// <summary>
        /// 収入金額等 営業等を返す
        /// </summary>
        public virtual decimal? Get収入金額等_営業等() {
            return null;
        }

        /// <summary>
        /// 収入金額等 農業を返す
        /// </summary>
        public virtual decimal? Get収入金額等_農業() {
            return null;
        }

        /// <summary>
        /// 収入金額等 不動産を返す
        /// </summary>
        public virtual decimal? Get収入金額等_不動産() {
            return null;
        }

        /// <summary>
        /// 所得金額 営業等を返す
        /// </summary>
        public virtual decimal? Get所得金額_営業等() {
            return null;
        }

        /// <summary>
        /// 所得金額 農業を返す
        /// </summary>
        public virtual decimal? Get所得金額_農業() {
            return null;
        }

        /// <summary>
        /// 所得金額 不動産を返す
        /// </summary>
        public virtual decimal? Get所得金額_不動産() {
            return null;
        }

        /// <summary>
        /// 土地等を取得するために要した負債の利子の額
        /// </summary>
        public virtual decimal? Get土地等を取得するために要した負債の利子の額() {
            return null;
        }

        /// <summary>
        /// 青色申告特別控除額を返す
        /// </summary>
        public virtual decimal? Get青色申告特別控除額() {
            return null;
        }

        /// <summary>
        /// 不動産の青色申告特別控除額を返す
        /// </summary>
        public virtual decimal? Get不動産青色申告特別控除額() {
            return null;
        }

        /// <summary>
        /// 青色申告特別控除前の合計所得金額を返す
        /// </summary>
        public virtual decimal? Get青色申告特別控除前の所得金額() {
            return null;
        }

        /// <summary>
        /// 青色申告特別控除額の妥当性を返す
        /// </summary>
        public virtual bool IsValid青色申告特別控除額(out bool isValid兼業控除額) {

            // The base has no separate check for the combined-business deduction, so the out flag
            // is true and the result depends only on the overall check.
            isValid兼業控除額 = true;

            return IsValid青色申告特別控除額();

        }

        /// <summary>
        /// This method is not virtual but calls the virtual getters, so a subclass changes its
        /// result by overriding those getters.
        /// </summary>
        public bool IsValid青色申告特別控除額() {

            decimal? 青色申告特別控除額 = Get青色申告特別控除額();
            decimal? 青色申告特別控除前の所得金額 = Get青色申告特別控除前の所得金額();

            // If either amount is missing, the deduction counts as valid.
            if (!青色申告特別控除額.HasValue || !青色申告特別控除前の所得金額.HasValue) {
                return true;
            }
            
            Amount 青色特別控除額 = 青色申告特別控除額.Value;
            Amount 控除前の所得金額 = 青色申告特別控除前の所得金額.Value;

            // The check compares the nullable decimals, not the Amount values. For example, a
            // deduction of 650000 against pre-deduction income of 400000 gives false, while income
            // of 650000 gives true because equal amounts pass. A zero deduction always passes.
            if (!青色特別控除額.IsZero) {
                if (青色申告特別控除前の所得金額 < 青色申告特別控除額) {
                    return false;
                }
            }

            return true;

        }

        public virtual System.Collections.Generic.List<Data.申告書B_ダイアログ事業専従者専従者給与内訳> Get専従者給与内訳() {
            return new System.Collections.Generic.List<Data.申告書B_ダイアログ事業専従者専従者給与内訳>();
        }
    }

}
