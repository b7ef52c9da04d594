/*
 * Wraps one employee's portal container and fronts the service for that employee's data. Basic
 * info and nencho status fields read and write straight through to the container. Most data sets
 * are cached in fields and fetched lazily: a getter calls its Load method when the field is null,
 * so assigning null, as ClearCache and EmployeeModelManager do, forces a fresh fetch on the next
 * read. Most Save methods send the cached field itself, so data that was never read is not fetched
 * before being sent. Status setters reach the service only when SavePortalEmployeeContainer sends
 * the container.
 */
using System;
using System.Collections.Generic;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using MessageBoxResult = System.Windows.MessageBoxResult;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.ValueObject;

namespace Obtato.Kyuyo.Nencho.BizService.Models {
	/// <summary>
	/// 従業員マスタ情報を保持し、従業員単位の取得・保存ロジックを提供するクラスです。
	/// 従業員マスタ情報は通信時にポータル従業員コンテナ(PortalEmployeeContainerData)に渡して送ります。
	/// </summary>
	public class EmployeeModel  {

		protected IUnityContainer _container;

		/// <summary>
		/// Source for Id, names, basic info and nencho status. UpdatePortalEmployeeContainer
		/// replaces it on reload, so those getters always read the latest container.
		/// </summary>
		protected PortalEmployeeContainerData _portalEmployeeInfo;

		protected CommonMasterModel _commonMasterModel;

		private IKyuyoService _service;
		
		private IEmployeeModelManager _parent;

		/// <summary>
		/// EmployeeModelManager sets this to true when a reload no longer lists this employee; such
		/// a model has already been taken out of the manager's list.
		/// </summary>
		private bool _hasRemoved = false;

		/// <summary>
		/// This and the following cache fields are null until first read or after being cleared; a
		/// null value means fetch on the next read.
		/// </summary>
		private ShinkokushoEmployeeInfoContainerData _shinkokushoEmployeeInfoContainerData;

		private PaymentSummaryData _paymentSummaryData;

		private NenchoSummaryData _nenchoSummaryData;


		private FuyoKojoShinkokushoContainerData _fuyoKojoShinkokushoContainerData;

		private HokenryoKojoShinkokushoContainerData _hokenryoKojoShinkokushoContainerData;

		private KihaishoKojoShinkokushoContainerData _KihaishoKojoShinkokushoContainerData;

		private JutakuLoanShinkokushoContainerData _jutakuLoanShinkokushoContainerData;

		private ZenshokuInfoContainerData _zenshokuInfoContainerData;

		private GensenChoshuhyoInfoData _gensenChoshuhyoInfoData;


		/// <summary>
		/// Unityコンテナを取得します。
		/// </summary>
		public IUnityContainer Container {
			get { return _container; }
		}

        public virtual CommonMasterModel CommonMasterModel {
			get { return _commonMasterModel; }
		}

		/// <summary>
		/// 親マネージャを取得します。
		/// </summary>
		public IEmployeeModelManager Parent
		{ get { return _parent; } }

		/// <summary>
		/// このモデルが削除済の状態であるかどうかを取得または設定します。
		/// リロード後の一覧に存在しなかった従業員のモデルは削除済とします。
		/// </summary>
		public bool HasRemoved
		{
			// A model flagged true is no longer in EmployeeModelManager's list, even if other
			// objects still hold it.
			get { return _hasRemoved; }
			set { _hasRemoved = value; }
		}

		/// <summary>
		/// 従業員IDを取得します。
		/// </summary>
        public virtual long Id
		{ get { return _portalEmployeeInfo.EmployeeID; } }

		/// <summary>
		/// 従業員コードを取得します。
		/// </summary>
		public string Code
		{ get { return _portalEmployeeInfo.EmployeeBasicInfo.従業員コード; } }

		/// <summary>
		/// 従業員の名前（氏名の連結）を取得します。
		/// </summary>
		public string FullName
		{ get { return this.FamilyName + " " + this.PersonalName; } }

		/// <summary>
		/// 従業員の姓を取得します。
		/// </summary>
		public string FamilyName
		{ get { return _portalEmployeeInfo.EmployeeBasicInfo.氏; } }

		/// <summary>
		/// 従業員の名を取得します。
		/// </summary>
		public string PersonalName
		{ get { return _portalEmployeeInfo.EmployeeBasicInfo.名; } }

		/// <summary>
		/// 従業員の名前（氏名の読み仮名を連結）を取得します。
		/// </summary>
		public string Ruby
		{ get { return this.FamilyNameRuby + "　" + this.PersonalNameRuby; } }

		/// <summary>
		/// 従業員の姓の読み仮名を取得します。
		/// </summary>
		public string FamilyNameRuby
		{ get { return _portalEmployeeInfo.EmployeeBasicInfo.氏フリガナ; } }

		/// <summary>
		/// 従業員の名の読み仮名を取得します。
		/// </summary>
		public string PersonalNameRuby
		{ get { return _portalEmployeeInfo.EmployeeBasicInfo.名フリガナ; } }

		/// <summary>
		/// 従業員が所属している部門IDを取得します。
		/// </summary>
		public long DepartmentId
		{ get { return _portalEmployeeInfo.EmployeeBasicInfo.部門ID; } }

		/// <summary>
		/// 支給形態を取得します。
		/// </summary>
		public EmployeeBasicInfoData.支給形態区分 PaymentType
		{ get { return _portalEmployeeInfo.EmployeeBasicInfo.支給形態; } }

		/// <summary>
		/// 就業状況を取得します。
		/// </summary>
		public EmployeeBasicInfoData.就業状況区分 CurrentWorkingStatus
		{ get { return _portalEmployeeInfo.EmployeeBasicInfo.就業状況; } }

		/// <summary>
		/// 従業員の税区分を取得します。
		/// </summary>
        public virtual EmployeeBasicInfoData.従業員税区分 TaxType
		{ get { return _portalEmployeeInfo.EmployeeBasicInfo.税区分; } }

		/// <summary>
		/// 収入が2000万円超かどうかを取得します。
		/// </summary>
		public bool IsIncomeOver20MillionYen
		{ get { return _portalEmployeeInfo.EmployeeBasicInfo.Is収入が二千万円超; } }

		/// <summary>
		/// 配偶者特別控除の対象かどうかを取得します。
		/// </summary>
		public bool DoUseSpouceSpecialDeduct
		{ get { return _portalEmployeeInfo.EmployeeBasicInfo.Is配偶者特別控除の対象; } }

		/// <summary>
		/// 年末調整を行うかを取得または設定します。
		/// </summary>
        public virtual bool DoNenchoCalculation
		{
			// Changes made here stay in memory only; a reload or LoadEmployeeNenchoStatus replaces
			// the status object and discards them unless they were saved first.
			get { return _portalEmployeeInfo.NenchoStatus.Do年末調整を行う; }
			set { _portalEmployeeInfo.NenchoStatus.Do年末調整を行う = value; }
		}

		/// <summary>
		/// 扶養控除申告書の処理状態を取得または設定します。
		/// </summary>
		public EmployeeNenchoStatusData.ShinkokushoStatus FuyoKojoStatus
		{
			get { return _portalEmployeeInfo.NenchoStatus.扶養控除申告書の処理状態; }
			set { _portalEmployeeInfo.NenchoStatus.扶養控除申告書の処理状態 = value; }
		}

		/// <summary>
		/// 保険料控除申告書の処理状態を取得または設定します。
		/// </summary>
		public EmployeeNenchoStatusData.ShinkokushoStatus HokenryoKojoStatus
		{
			get { return _portalEmployeeInfo.NenchoStatus.保険料控除申告書の処理状態; }
			set { _portalEmployeeInfo.NenchoStatus.保険料控除申告書の処理状態 = value; }
		}

		/// <summary>
		/// 基配所控除等申告書の処理状態を取得または設定します。
		/// </summary>
		public EmployeeNenchoStatusData.ShinkokushoStatus HaigushaKojoStatus
		{
			get { return _portalEmployeeInfo.NenchoStatus.基配所控除等申告書の処理状態; }
			set { _portalEmployeeInfo.NenchoStatus.基配所控除等申告書の処理状態 = value; }
		}

		/// <summary>
		/// 住宅ローン等控除入力の処理状態を取得または設定します。
		/// </summary>
		public EmployeeNenchoStatusData.ShinkokushoStatus JutakuLoanStatus
		{
			get { return _portalEmployeeInfo.NenchoStatus.住宅ローン等控除入力の処理状態; }
			set { _portalEmployeeInfo.NenchoStatus.住宅ローン等控除入力の処理状態 = value; }
		}

		/// <summary>
		/// 前職情報入力の処理状態を取得または設定します。
		/// </summary>
		public EmployeeNenchoStatusData.ShinkokushoStatus ZenshokuStatus
		{
			get { return _portalEmployeeInfo.NenchoStatus.前職情報入力の処理状態; }
			set { _portalEmployeeInfo.NenchoStatus.前職情報入力の処理状態 = value; }
		}

		/// <summary>
		/// 税額算出が行われたかを取得または設定します。
		/// </summary>
		public virtual bool HasCalculated
		{
			// IsNenchoNecessity reads this flag, so setting it to true takes the employee out of
			// that set.
			get { return _portalEmployeeInfo.NenchoStatus.Has税額算出が行われた; }
			set { _portalEmployeeInfo.NenchoStatus.Has税額算出が行われた = value; }
		}

		/// <summary>
		/// 精算が行われたかを取得または設定します。
		/// </summary>
		public bool HasHasAdjusted
		{
			get { return _portalEmployeeInfo.NenchoStatus.Has精算が行われた; }
			set { _portalEmployeeInfo.NenchoStatus.Has精算が行われた = value; }
		}

		/// <summary>
		/// 保持している給与情報、前職情報、源泉徴収票情報をNullクリアし、次回取得時に最新の情報を取得するようにします。
		/// </summary>
		public void ClearCache()
		{
			// Only these three caches are reset; declaration caches such as FuyoKojo or Hokenryo
			// keep their data.
			PaymentSummaryData = null;
			ZenshokuInfoContainerData = null;
			GensenChoshuhyoInfoData = null;
		}

		/// <summary>
		/// 申告書従業員情報を取得します。
		/// 保持しているデータが存在しない場合は、サービスから取得して保持します。
		/// </summary>
		public virtual ShinkokushoEmployeeInfoContainerData ShinkokushoEmployeeInfoContainerData {
			get
			{
				// Reading this property can trigger a service call when nothing is cached.
				if (_shinkokushoEmployeeInfoContainerData == null)
				{
					LoadShinkokushoEmployeeInfo();
				}
				return _shinkokushoEmployeeInfoContainerData;
			}
			set { _shinkokushoEmployeeInfoContainerData = value; }
		}

		/// <summary>
		/// 給与情報を取得します。
		/// 保持しているデータが存在しない場合は、サービスから取得して保持します。
		/// </summary>
		public virtual PaymentSummaryData PaymentSummaryData {
			get
			{
				if (_paymentSummaryData == null)
				{
					LoadPaymentSummaryData();
				}
				return _paymentSummaryData;
			}
			set { _paymentSummaryData = value; }
		}

		/// <summary>
		/// 年調集計情報を取得します。
		/// 保持しているデータが存在しない場合は、サービスから取得して保持します。
		/// </summary>
		public virtual NenchoSummaryData NenchoSummaryData {
			get
			{
				if (_nenchoSummaryData == null)
				{
					LoadNenchoSummaryData();
				}
				return _nenchoSummaryData;
			}
			set { _nenchoSummaryData = value; }
		}

		/// <summary>
		/// 従業員基本情報を取得します。
		/// </summary>
        public virtual EmployeeBasicInfoData EmployeeBasicInfoData
		{ get { return _portalEmployeeInfo.EmployeeBasicInfo; } }

		/// <summary>
		/// 従業員年調状態を取得します。
		/// </summary>
        public virtual EmployeeNenchoStatusData EmployeeNenchoStatusData
		{ get { return _portalEmployeeInfo.NenchoStatus; } }

		/// <summary>
		/// サービスレイヤに依頼し、従業員基本情報を再取得し、データの保持を行います。
		/// </summary>
		public virtual void LoadEmployeeBasicInfo()
		{
			// Replaces only the basic info inside the current container; the code, name and
			// department getters reflect the new values at once.
			_portalEmployeeInfo.EmployeeBasicInfo = _service.GetEmployeeBasicInfoData(this.Id);
		}

		/// <summary>
		/// サービスレイヤに依頼し、従業員年調状態を再取得し、データの保持を行います。
		/// </summary>
        public virtual void LoadEmployeeNenchoStatus()
		{
			// Replaces the status object, so any unsaved status edits made through the setters are
			// dropped.
			_portalEmployeeInfo.NenchoStatus = _service.GetEmployeeNenchoStatusData(this.Id);
		}

		/// <summary>
		/// 給与情報を再取得し、データの保持を行います。
		/// </summary>
        public virtual void LoadPaymentSummaryData()
		{
			// Sends a one-element Id list and keeps element 0 of 支給情報リスト, so the service's first
			// entry is taken as this employee's.
			_paymentSummaryData = _service.GetPaymentSummaryContainerData(new List<long>{Id}).支給情報リスト[0];
		}

		/// <summary>
		/// 給与情報を保存します。
		/// 保存に失敗した場合は、例外が返ります。
		/// </summary>
        public virtual void SavePaymentSummaryData()
		{
			var data = new PaymentSummaryContainerData();
			// This goes through the property rather than the field, so an unloaded payment summary
			// is fetched first and then sent back.
			data.支給情報リスト.Add(this.PaymentSummaryData);
			_service.SetPaymentSummaryContainerData(data);
		}

		/// <summary>
		/// 年調集計情報を再取得し、データの保持を行います。
		/// </summary>
        public virtual void LoadNenchoSummaryData()
		{
			// Same single-Id request pattern as the payment summary; only the first result is
			// kept.
			_nenchoSummaryData = _service.GetNenchoSummaryContainerData(new List<long> { Id }).年調集計情報リスト[0];
		}

		/// <summary>
		/// 申告書従業員情報を取得し、データの保持を行います。
		/// </summary>
        public virtual void LoadShinkokushoEmployeeInfo()
		{
			_shinkokushoEmployeeInfoContainerData = _service.GetShinkokushoEmployeeInfoContainerData(this.Id);
		}

		/// <summary>
		/// 扶養控除申告書のコンテナを取得します。
		/// 保持しているデータが存在しない場合は、サービスから取得して保持します。
		/// </summary>
		public virtual FuyoKojoShinkokushoContainerData FuyoKojoShinkokushoContainerData {
			get
			{
				if (_fuyoKojoShinkokushoContainerData == null)
				{
					LoadFuyoKojoShinkokusho();
				}
				return _fuyoKojoShinkokushoContainerData;
			}
			set { _fuyoKojoShinkokushoContainerData = value; }
		}

		/// <summary>
		/// 扶養控除申告書データを取得し、データの保持を行います。
		/// </summary>
        public virtual void LoadFuyoKojoShinkokusho()
		{
			_fuyoKojoShinkokushoContainerData = _service.GetFuyoKojoShinkokushoContainerData(Id);
		}

		/// <summary>
		/// 扶養控除申告書データを保存する。
		/// </summary>
		/// <param name="forceSave">強制的に保存するかどうか。</param>
		public virtual int SaveFuyoKojoShinkokusho(bool forceSave)
		{
			// Sends the cached field as is and returns the service's int result unchanged. Reloads
			// and ClearNenchoInfo null this cache, so edits must be saved before Load runs or they
			// are lost.
			return this._service.SetFuyoKojoShinkokushoContainerData(this._fuyoKojoShinkokushoContainerData, forceSave);
		}

		/// <summary>
		/// 課税支給額合計を取得する。
		/// </summary>
		public virtual Decimal GetKazeiTotalAmount()
		{
			// Reads PaymentSummaryData through the property, so the first call may fetch it.
			return NenchoMeisaiIchiranBizLogic.Calc課税支給額_合計(this.PaymentSummaryData);
		}

		/// <summary>
		/// 基配所控除申告書の入力状態を取得して返します。
		/// </summary>
        public virtual KihaishoState IsKihaishoKojoInput()
		{
			// Both the year and the long Id are narrowed to int for this service call.
			return _service.IsKihaishoKojoInput((int)this.CommonMasterModel.NenchoYear, (int)Id);
		}

		/// <summary>
		/// 従業員の年齢が23歳未満かを取得して返します。
		/// </summary>
        public virtual bool IsAgeUnder23(DateTime? birthday)
		{
			// A missing birthday counts as not under 23. Otherwise the age comes from
			// AgeCalculator for the master's NenchoYear: an age of 22 gives true and 23 gives
			// false.
			if (!birthday.HasValue){
				return false;
			}
			return new AgeCalculator { NenchoYear = this.CommonMasterModel.NenchoYear }.CalcAge(birthday.Value) < 23;
		}

		/// <summary>
		/// 保険料控除申告書のコンテナを取得します。
		/// 保持しているデータが存在しない場合は、サービスから取得して保持します。
		/// </summary>
		public HokenryoKojoShinkokushoContainerData HokenryoKojoShinkokushoContainerData {
			get {
				if (_hokenryoKojoShinkokushoContainerData == null) {
					LoadHokenryoKojoShinkokusho();
				}
				return _hokenryoKojoShinkokushoContainerData;
			}
			set { _hokenryoKojoShinkokushoContainerData = value; }
		}

		/// <summary>
		/// 保険料控除申告書データを取得し、データの保持を行います。
		/// </summary>
        public virtual void LoadHokenryoKojoShinkokusho()
		{
			_hokenryoKojoShinkokushoContainerData = _service.GetHokenryoKojoShinkokushoContainerData(this.Id);
		}

		/// <summary>
		/// 保険料控除申告書データを保存します。
		/// </summary>
        public virtual void SaveHokenryoKojoShinkokusho() {
			// Sends the cached field without loading it first.
			_service.SetHokenryoKojoShinkokushoContainerData(this._hokenryoKojoShinkokushoContainerData);
		}

		/// <summary>
		/// 基配所控除申告書のコンテナを取得します。
		/// 保持しているデータが存在しない場合は、サービスから取得して保持します。
		/// </summary>
		public KihaishoKojoShinkokushoContainerData KihaishoKojoShinkokushoContainerData {
			get {
				if (this._KihaishoKojoShinkokushoContainerData == null) {
					this.LoadKihaishoKojoShinkokusho();
				}
				return this._KihaishoKojoShinkokushoContainerData;
			}
			set { _KihaishoKojoShinkokushoContainerData = value; }
		}

		/// <summary>
		/// 基配所控除申告書データを取得し、データの保持を行います。
		/// </summary>
        public virtual void LoadKihaishoKojoShinkokusho() {
			this._KihaishoKojoShinkokushoContainerData = this._service.GetKihaishoKojoShinkokushoContainerData(this.Id);
		}

		/// <summary>
		/// 基配所控除申告書データを保存します。
		/// </summary>
        public virtual void SaveKihaishoKojoShinkokusho() {
			this._service.SetKihaishoKojoShinkokushoContainerData(this._KihaishoKojoShinkokushoContainerData);
		}

		/// <summary>
		/// サービスレイヤに依頼し、基配所控除申告書コンテナの値を計算します。
		/// </summary>
        public virtual void CalcHaigushaKojoShinkokusho() {
			// Replaces the cached declaration with the service's calculated copy, so later reads
			// and SaveKihaishoKojoShinkokusho use the calculated values.
			this._KihaishoKojoShinkokushoContainerData = this._service.CalcKihaishoKojoShinkokushoContainerData(this._KihaishoKojoShinkokushoContainerData);
		}

		/// <summary>
		/// 住宅ローン等控除申告書のコンテナを取得します。
		/// 保持しているデータが存在しない場合は、サービスから取得して保持します。
		/// </summary>
		public JutakuLoanShinkokushoContainerData JutakuLoanShinkokushoContainerData {
			get {
				if (this._jutakuLoanShinkokushoContainerData == null) {
					this.LoadJutakuLoanShinkokusho();
				}
				return this._jutakuLoanShinkokushoContainerData;
			}
			set { _jutakuLoanShinkokushoContainerData = value; }
		}

		/// <summary>
		/// 住宅ローン等控除申告書データを取得し、データの保持を行います。
		/// </summary>
        public virtual void LoadJutakuLoanShinkokusho() {
			this._jutakuLoanShinkokushoContainerData = this._service.GetJutakuLoanShinkokushoContainerData(this.Id);
		}

		/// <summary>
		/// 住宅ローン等控除申告書データを保存します。
		/// </summary>
        public virtual void SaveJutakuLoanShinkokusho() {
			this._service.SetJutakuLoanShinkokushoContainerData(this._jutakuLoanShinkokushoContainerData);
		}

		/// <summary>
		/// 前職情報のコンテナを取得します。
		/// 保持しているデータが存在しない場合は、サービスから取得して保持します。
		/// </summary>
		public ZenshokuInfoContainerData ZenshokuInfoContainerData {
			get {
				if (this._zenshokuInfoContainerData == null)
				{
					this.LoadZenshokuInfo();
				}
				return this._zenshokuInfoContainerData;
			}
			set { _zenshokuInfoContainerData = value; }
		}

		/// <summary>
		/// 前職情報を取得し、データの保持を行います。
		/// </summary>
        public virtual void LoadZenshokuInfo() {
			this._zenshokuInfoContainerData = this._service.GetZenshokuInfoContainerData(this.Id);
		}

		/// <summary>
		/// 前職情報を保存します。
		/// 保存に失敗した場合は、例外が返ります。
		/// </summary>
        public virtual void SaveZenshokuInfo() {
			// LoadInternal nulls this cache for each employee that is still listed, so an unsaved
			// edit is lost if a reload runs before this call.
			this._service.SetZenshokuInfoContainerData(this._zenshokuInfoContainerData);
		}

		/// <summary>
		/// 源泉徴収票情報を取得します。
		/// 保持しているデータが存在しない場合は、サービスから取得して保持します。
		/// </summary>
		public GensenChoshuhyoInfoData GensenChoshuhyoInfoData {
			get {
				if (this._gensenChoshuhyoInfoData == null)
				{
					this.LoadGensenChoshuhyoInfoData();
				}
				return this._gensenChoshuhyoInfoData;
			}
			set { _gensenChoshuhyoInfoData = value; }
		}

		/// <summary>
		/// 源泉徴収票情報を取得し、プロパティに保持を行います。
		/// </summary>
        public virtual void LoadGensenChoshuhyoInfoData()
		{
			// EmployeeModelManager's bulk load assigns this field directly, which makes this
			// per-employee call unnecessary for those models.
			_gensenChoshuhyoInfoData = GensenChoshuhyoBizLogic.GetGensenChoshuhyoContainerData(_service, this, this._commonMasterModel.NenchoYear);
		}

		/// <summary>
		/// 年末調整の計算が必要かどうかを取得します。
		/// </summary>
		public virtual bool IsNenchoNecessity
		{ 
			get {
				// True only when the tax type is not 乙, the income flag is off, nencho is
				// requested, and tax has not yet been calculated. Example: DoNenchoCalculation
				// true and HasCalculated false give true unless the type is 乙 or the income flag
				// is set; once HasCalculated becomes true the result is false.
				if (this.TaxType != EmployeeBasicInfoData.従業員税区分.乙
					&& !this.IsIncomeOver20MillionYen
					&& this.DoNenchoCalculation
					&& !this.HasCalculated)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// ポータル従業員コンテナの情報を、サービスレイヤに依頼し、保存します。
		/// 保存後、従業員年調状態を再取得します。
		/// 保存に失敗した場合、例外がスローされます。
		/// </summary>
        public virtual void SavePortalEmployeeContainer()
		{
			// Saves first, then replaces NenchoStatus with what the service returns for this Id.
			// If the save throws, the status is not reloaded.
			this._service.SetPortalEmployeeContainerData(this._portalEmployeeInfo);
			this._portalEmployeeInfo.NenchoStatus = this._service.GetEmployeeNenchoStatusData(this.Id);
		}

		/// <summary>
		/// サービスレイヤに依頼し、年収再計算を実施します。
		/// </summary>
		public virtual CalculateAnnualIncomeResult CalculateAnnualIncome() {
			// The service takes a list of Ids; this sends only this employee's.
			var ids = new List<long>();
			ids.Add(this.Id);
			return this._service.CalculateAnnualIncome(ids);
		}

		/// <summary>
		/// 課税支給額合計に対する給与所得控除後の所得金額を取得して返します。
		/// </summary>
		/// <param name="課税支給合計金額">課税支給額合計</param>
		/// <returns>課税支給額合計に対する給与所得控除後の所得金額</returns>
		public virtual decimal CalculateKyuyoShotokuKojogoKingaku(decimal 課税支給合計金額) {
			// Delegates the calculation entirely to the service; nothing is cached here.
			return this._service.CalculateKyuyoShotokuKojogoKingaku(課税支給合計金額);
		}

		/// <summary>
		/// 差引課税給与所得金額に対する年税額を返します。
		/// </summary>
		public virtual decimal CalculateNenzeigaku(decimal 差引課税給与所得金額) {
			return this._service.CalculateNenzeigaku(差引課税給与所得金額);
		}

		public EmployeeModel(IUnityContainer container, 
							 PortalEmployeeContainerData portalEmployeeInfo, 
							 IEmployeeModelManager parent, 
							 IKyuyoService service,
							 CommonMasterModel commonMaster)
		{
			this._container           = container;
			// The container passed in is held directly, and the getters read it from now on.
			this._portalEmployeeInfo  = portalEmployeeInfo;
			this._parent              = parent;
			this._service             = service;
			this._commonMasterModel   = commonMaster;

		}

		/// <summary>
		/// ポータル従業員コンテナを差し替え、このモデルが保持する情報を更新します。
		/// </summary>
        public virtual void UpdatePortalEmployeeContainer(PortalEmployeeContainerData setPort)
		{
			// Only the container is swapped; cached data stays until nulled, and
			// EmployeeModelManager nulls three caches right after this call.
			this._portalEmployeeInfo = setPort;
		}

		/// <summary>
		/// デバッグ用です。従業員のIDと氏名を返します。
		/// </summary>
		public override string ToString() {
			// FullName and Id both read the portal container, so the container must be set before
			// this is called.
			return string.Format("Id={0},FullName={1}", Id, FullName);
		}
	}
}
