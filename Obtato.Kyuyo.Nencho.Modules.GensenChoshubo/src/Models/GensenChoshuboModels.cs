using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.ModelTest;


namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models {
    /// <summary>
    /// 源泉徴収簿のトータル値やその他集計されている値
    /// </summary>
    public class GensenChoshuboTotalModel : NotifyPropertyChangedObject {

        /// <summary>
        /// Source models are kept only so that SetHisagoInitialValue, or an override of it, can
        /// read their totals; every total is copied out once during construction, so later changes
        /// in these models do not reach this object.
        /// </summary>
        private GensenChoshuboSalaryModel _salaryModel;
        private GensenChoshuboBonusModel _bonusModel;
        private GensenChoshuboZenshokuModel _zenshokuModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GensenChoshuboTotalModel(GensenChoshuboSalaryModel salaryModel, GensenChoshuboBonusModel bonusModel, GensenChoshuboZenshokuModel zenshokuModel) {
            // The three references must be stored before the virtual SetHisagoInitialValue call
            // below reads them; an override in a derived class runs before that class's own
            // constructor body, so it cannot depend on fields that constructor sets.
            this._salaryModel = salaryModel;
            this._bonusModel = bonusModel;
            this._zenshokuModel = zenshokuModel;
            this.SetHisagoInitialValue();
        }

        /// <summary>
        /// 仕様書参照：F001:H002
        /// 表示用の値を初期設定します。
        /// </summary>
        protected virtual void SetHisagoInitialValue() {

            // Most totals add the salary and the bonus subtotal of the same item.
            this._基本給_合計TA = _salaryModel.基本給_給与計TA + _bonusModel.基本給_賞与計TA;

            // The five user-defined payment totals and the resident-tax total further down take
            // only the salary subtotal, with no bonus term.
            this._ユーザー定義_支給1_合計TA = _salaryModel.ユーザー定義_支給1_給与計TA;

            this._ユーザー定義_支給2_合計TA = _salaryModel.ユーザー定義_支給2_給与計TA;

            this._ユーザー定義_支給3_合計TA = _salaryModel.ユーザー定義_支給3_給与計TA;

            this._ユーザー定義_支給4_合計TA = _salaryModel.ユーザー定義_支給4_給与計TA;

            this._ユーザー定義_支給5_合計TA = _salaryModel.ユーザー定義_支給5_給与計TA;

            this._その他支給_合計TA = _salaryModel.その他支給_給与計TA + _bonusModel.その他支給_賞与計TA;

            // The previous-job figures are null unless GensenChoshuboZenshokuModel found a
            // mid-year hire, and a null in a lifted decimal? sum would make the whole total null,
            // so each is turned into 0 first. For example, salary 3,000,000 plus bonus 500,000
            // plus previous-job 1,200,000 gives 4,700,000, and gives 3,500,000 with no previous
            // job.
            this._課税対象額_合計TA = _salaryModel.課税対象額_給与計TA + _bonusModel.課税対象額_賞与計TA + (_zenshokuModel.課税対象額_前職TA ?? 0);

            // The previous job's taxable amount is also what gets added to the payment total.
            this._支給額計_合計TA = _salaryModel.支給額計_給与計TA + _bonusModel.支給額計_賞与計TA + (_zenshokuModel.課税対象額_前職TA ?? 0);

            this._健康保険料_合計TDA = _salaryModel.健康保険料_給与計TDA + _bonusModel.健康保険料_賞与計TDA;

            this._厚生年金保険料_合計TDA = _salaryModel.厚生年金保険料_給与計TDA + _bonusModel.厚生年金保険料_賞与計TDA;

            this._雇用保険料_合計TDA = _salaryModel.雇用保険料_給与計TDA + _bonusModel.雇用保険料_賞与計TDA;

            // Only the social-insurance grand total includes the previous job; the health, pension
            // and employment insurance lines above stay salary plus bonus.
            this._社会保険料合計_合計TDA = _salaryModel.社会保険料合計_給与計TDA + _bonusModel.社会保険料合計_賞与計TDA + (_zenshokuModel.社会保険料合計_前職TDA ?? 0);

            this._所得税_合計TTxA = _salaryModel.所得税_給与計TTxA + _bonusModel.所得税_賞与計TTxA + (_zenshokuModel.所得税_前職TTxA ?? 0);

            this._住民税_合計TTxA = _salaryModel.住民税_給与計TTxA;

            this._その他の控除_合計TDA = _salaryModel.その他の控除_給与計TDA + _bonusModel.その他の控除_賞与計TDA;

            // Deductions include both the previous job's social insurance and its income tax, the
            // same two amounts that are subtracted in the net-pay total below.
            this._控除額計_合計TDA = _salaryModel.控除額計_給与計TDA + _bonusModel.控除額計_賞与計TDA + (_zenshokuModel.社会保険料合計_前職TDA ?? 0) + (_zenshokuModel.所得税_前職TTxA ?? 0);

            // Net pay adds the previous job's taxable amount and subtracts its social insurance
            // and income tax. For example, with 1,200,000 taxable, 150,000 social insurance and
            // 30,000 tax from the previous job, 1,020,000 is added to the salary and bonus net
            // pay.
            this._差引支給額_合計TA = _salaryModel.差引支給額_給与計TA + _bonusModel.差引支給額_賞与計TA + (_zenshokuModel.課税対象額_前職TA ?? 0) - (_zenshokuModel.社会保険料合計_前職TDA ?? 0) - (_zenshokuModel.所得税_前職TTxA ?? 0);
        }

        #region プロパティー
        public decimal? 基本給_合計TA { get { return this._基本給_合計TA; } }
        public decimal? ユーザー定義_支給1_合計TA { get { return this._ユーザー定義_支給1_合計TA; } }
        public decimal? ユーザー定義_支給2_合計TA { get { return this._ユーザー定義_支給2_合計TA; } }
        public decimal? ユーザー定義_支給3_合計TA { get { return this._ユーザー定義_支給3_合計TA; } }
        public decimal? ユーザー定義_支給4_合計TA { get { return this._ユーザー定義_支給4_合計TA; } }
        public decimal? ユーザー定義_支給5_合計TA { get { return this._ユーザー定義_支給5_合計TA; } }
        public decimal? その他支給_合計TA { get { return this._その他支給_合計TA; } }
        public decimal? 課税対象額_合計TA { get { return this._課税対象額_合計TA; } }
        public decimal? 支給額計_合計TA { get { return this._支給額計_合計TA; } }
        public decimal? 健康保険料_合計TDA { get { return this._健康保険料_合計TDA; } }
        public decimal? 厚生年金保険料_合計TDA { get { return this._厚生年金保険料_合計TDA; } }
        public decimal? 雇用保険料_合計TDA { get { return this._雇用保険料_合計TDA; } }
        public decimal? 社会保険料合計_合計TDA { get { return this._社会保険料合計_合計TDA; } }
        public decimal? 所得税_合計TTxA { get { return this._所得税_合計TTxA; } }
        public decimal? 住民税_合計TTxA { get { return this._住民税_合計TTxA; } }
        public decimal? その他の控除_合計TDA { get { return this._その他の控除_合計TDA; } }
        public decimal? 控除額計_合計TDA { get { return this._控除額計_合計TDA; } }
        public decimal? 差引支給額_合計TA { get { return this._差引支給額_合計TA; } }
        #endregion

        #region 変数
        /// <summary>
        /// Fields are protected so that an override of SetHisagoInitialValue can fill them; the
        /// public properties are read-only and raise no change notification.
        /// </summary>
        protected decimal? _基本給_合計TA;
        protected decimal? _ユーザー定義_支給1_合計TA;
        protected decimal? _ユーザー定義_支給2_合計TA;
        protected decimal? _ユーザー定義_支給3_合計TA;
        protected decimal? _ユーザー定義_支給4_合計TA;
        protected decimal? _ユーザー定義_支給5_合計TA;
        protected decimal? _その他支給_合計TA;
        protected decimal? _課税対象額_合計TA;
        protected decimal? _支給額計_合計TA;
        protected decimal? _健康保険料_合計TDA;
        protected decimal? _厚生年金保険料_合計TDA;
        protected decimal? _雇用保険料_合計TDA;
        protected decimal? _社会保険料合計_合計TDA;
        protected decimal? _所得税_合計TTxA;
        protected decimal? _住民税_合計TTxA;
        protected decimal? _その他の控除_合計TDA;
        protected decimal? _控除額計_合計TDA;
        protected decimal? _差引支給額_合計TA;
        #endregion
    }

    /// <summary>
    /// 源泉徴収簿の有給休暇関連集計値
    /// </summary>
    public class GensenChoshuboYukyuModel {

        private 有給休暇情報 _有給休暇情報;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GensenChoshuboYukyuModel(有給休暇情報 有給休暇情報) {
            // The leave record must be stored before SetHisagoInitialValue reads it.
            this._有給休暇情報 = 有給休暇情報;
            this.SetHisagoInitialValue();
        }

        /// <summary>
        /// 仕様書参照：F003:S108
        /// 表示用の値を初期設定します。
        /// </summary>
        protected virtual void SetHisagoInitialValue() {

            // The grant-days figure is always left null here, whatever the leave record holds.
            this._有給休暇付与日数Amt = null;
            this._前年繰越日数Amt = this._有給休暇情報.付与_前年繰越;
            this._本年付与日数Amt = this._有給休暇情報.付与_本年付与;
            // The total is this year's grant plus the carry-over, for example 10 + 5 = 15.
            this._合計付与日数Amt = this._有給休暇情報.付与_本年付与 + this._有給休暇情報.付与_前年繰越;
            this._前年分消化日数Amt = this._有給休暇情報.消化_前年分;
            this._本年分消化日数Amt = this._有給休暇情報.消化_本年分;
            // Remaining days are the total minus the days used from last year's and this year's
            // allowance, for example 15 - 3 - 4 = 8. Because the subtraction is on decimal?, a
            // null total gives a null result rather than a number.
            this._残日数Amt = _合計付与日数Amt - _前年分消化日数Amt - _本年分消化日数Amt;
        }

        #region プロパティー
        public decimal? 有給休暇付与日数Amt { get { return this._有給休暇付与日数Amt; } }
        public decimal? 前年繰越日数Amt { get { return this._前年繰越日数Amt; } }
        public decimal? 本年付与日数Amt { get { return this._本年付与日数Amt; } }
        public decimal? 合計付与日数Amt { get { return this._合計付与日数Amt; } }
        public decimal? 前年分消化日数Amt { get { return this._前年分消化日数Amt; } }
        public decimal? 本年分消化日数Amt { get { return this._本年分消化日数Amt; } }
        public decimal? 残日数Amt { get { return this._残日数Amt; } }
        #endregion

        #region 変数
        protected decimal? _有給休暇付与日数Amt;
        protected decimal? _前年繰越日数Amt;
        protected decimal? _本年付与日数Amt;
        protected decimal? _合計付与日数Amt;
        protected decimal? _前年分消化日数Amt;
        protected decimal? _本年分消化日数Amt;
        protected decimal? _残日数Amt;
        #endregion

    }

    /// <summary>
    /// 源泉徴収簿の前職関連集計値
    /// </summary>
    public class GensenChoshuboZenshokuModel : NotifyPropertyChangedObject {

        private EmployeeModel _employeeModel;
        private CommonMasterModel _commonMasterModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GensenChoshuboZenshokuModel(EmployeeModel employeeModel, CommonMasterModel commonMasterModel) {
            this._employeeModel = employeeModel;
            this._commonMasterModel = commonMasterModel;
            this.SetHisagoInitialValue();
        }

        /// <summary>
        /// 仕様書参照：F004:AD124
        /// 表示用の値を初期設定します。
        /// </summary>
        protected virtual void SetHisagoInitialValue() {

            // Previous-job figures are filled only when EmployeeBizLogic.Is本年度に中途入社した returns true
            // for the employee's previous-job data and the master's NenchoYear.
            if (EmployeeBizLogic.Is本年度に中途入社した(_employeeModel.ZenshokuInfoContainerData, _commonMasterModel.NenchoYear)) {
                _社会保険料合計_前職TDA = _employeeModel.ZenshokuInfoContainerData.PreviousJobInfo.TotalSocialInsAmount;
                _所得税_前職TTxA = _employeeModel.ZenshokuInfoContainerData.PreviousJobInfo.IncomeTax;
                _課税対象額_前職TA = _employeeModel.ZenshokuInfoContainerData.PreviousJobInfo.TotalPaymentAmount;
            } else {
                // In every other case all three stay null, which GensenChoshuboTotalModel turns
                // into zero with ?? 0.
                _社会保険料合計_前職TDA = null;
                _所得税_前職TTxA = null;
                _課税対象額_前職TA = null;
            }
        }

        #region プロパティー
        public decimal? 社会保険料合計_前職TDA { get { return this._社会保険料合計_前職TDA; } }
        public decimal? 所得税_前職TTxA { get { return this._所得税_前職TTxA; } }
        public decimal? 課税対象額_前職TA { get { return this._課税対象額_前職TA; } }
        #endregion

        #region 変数
        protected decimal? _社会保険料合計_前職TDA;
        protected decimal? _所得税_前職TTxA;
        protected decimal? _課税対象額_前職TA;
        #endregion
    }

    /// <summary>
    /// 源泉徴収簿で固定値表示させるモデル・・・のマネージャー
    /// </summary>
    public class GensenChoshuboFixedValueModelManager : GensenChoshuboModel {

        /// <summary>
        /// Each section of the ledger is held as its fixed-value counterpart and exposed through
        /// the read-only properties below; they stay null until InitModel runs.
        /// </summary>
        private GensenChoshuboEmployeeFixedValueModel _gensenChoshuboEmployeeModel;
        private GensenChoshuboSalaryFixedValueModel _gensenChoshuboSalaryModel;
        private GensenChoshuboBonusFixedValueModel _gensenChoshuboBonusModel;
        private GensenChoshuboNenchoFixedValueModel _gensenChoshuboNenchoModel;
        private GensenChoshuboKintaiFixedValueModel _gensenChoshuboKintaiModel;
        private GensenChoshuboTotalFixedValueModel _gensenChoshuboTotalModel;
        private GensenChoshuboYukyuFixedValueModel _gensenChoshuboYukyuModel;
        private GensenChoshuboZenshokuFixedValueModel _gensenChoshuboZenshokuModel;

        /// <summary>
        /// The year passed to the constructor is kept only for the DoShowNenchoLayer comparison.
        /// </summary>
        private long _nenchoNendo;

        #region プロパティー
        public GensenChoshuboEmployeeFixedValueModel GensenChoshuboEmployeeModel { get { return this._gensenChoshuboEmployeeModel; } }
        public GensenChoshuboSalaryFixedValueModel GensenChoshuboSalaryModel { get { return this._gensenChoshuboSalaryModel; } }
        public GensenChoshuboBonusFixedValueModel GensenChoshuboBonusModel { get { return this._gensenChoshuboBonusModel; } }
        public GensenChoshuboNenchoFixedValueModel GensenChoshuboNenchoModel { get { return this._gensenChoshuboNenchoModel; } }
        public GensenChoshuboKintaiFixedValueModel GensenChoshuboKintaiModel { get { return this._gensenChoshuboKintaiModel; } }
        public GensenChoshuboTotalFixedValueModel GensenChoshuboTotalModel { get { return this._gensenChoshuboTotalModel; } }
        public GensenChoshuboYukyuFixedValueModel GensenChoshuboYukyuModel { get { return this._gensenChoshuboYukyuModel; } }
        public GensenChoshuboZenshokuFixedValueModel GensenChoshuboZenshokuModel { get { return this._gensenChoshuboZenshokuModel; } }
        public override bool DoShowNenchoLayer {
            get {
                // The year-end adjustment layer is shown only when the year given at construction
                // equals ModuleInfo.対応年調年度.
                return (this._nenchoNendo == ModuleInfo.対応年調年度);
            }
        }
        #endregion

        /// <summary>
        /// The base constructor receives null for all seven arguments, so any base logic that uses
        /// them cannot apply here; the sections come from InitModel instead.
        /// </summary>
        public GensenChoshuboFixedValueModelManager(long nenchoNendo)
            : base(null, null, null, null, null, null, null) {

            this._nenchoNendo = nenchoNendo;
        }

        /// <summary>
        /// Every section is replaced with a new fixed-value instance, and the year, company name
        /// and spouse flags are assigned fixed contents, so a repeated call discards the earlier
        /// instances.
        /// </summary>
        public override void InitModel() {
            _gensenChoshuboEmployeeModel = new GensenChoshuboEmployeeFixedValueModel();
            _gensenChoshuboSalaryModel = new GensenChoshuboSalaryFixedValueModel();
            _gensenChoshuboBonusModel = new GensenChoshuboBonusFixedValueModel();
            _gensenChoshuboNenchoModel = new GensenChoshuboNenchoFixedValueModel();
            _gensenChoshuboKintaiModel = new GensenChoshuboKintaiFixedValueModel();
            _gensenChoshuboTotalModel = new GensenChoshuboTotalFixedValueModel();
            _gensenChoshuboYukyuModel = new GensenChoshuboYukyuFixedValueModel();
            _gensenChoshuboZenshokuModel = new GensenChoshuboZenshokuFixedValueModel();
            _年度 = "ああ９９";
            _会社名 = "ああああああああああああああああああああ";
            _源泉控除対象配偶者_有 = true;
            _源泉控除対象配偶者_無 = true;
            // All three spouse flags are set to true together.
            _源泉控除対象配偶者_老人 = true;
        }

        public enum 賞与税率型 {
            小数 = 0,
            整数 = 1
        }
    }
}
