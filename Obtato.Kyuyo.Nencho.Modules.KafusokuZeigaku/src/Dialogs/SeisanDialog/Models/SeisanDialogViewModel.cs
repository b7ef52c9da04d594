/*
 * Holds the state of the settlement dialog: which of the salary, bonus or cash settlement choices
 * is on, the date labels shown beside them, and whether the shortfall is kept off the statement.
 * LoadInitializeData must run first, because it resolves the common master, caches the date format
 * and adjustment year, and derives the initial choice and dates from the tax container. The three
 * choice setters keep at most one choice on, and they raise change notices for every property that
 * depends on them. Changes to the grid's selection reach the run button through a PropertyChanged
 * subscription. Before running, the caller can apply the Check methods; ExecuteSeisan then builds
 * one parameter per employee ID and hands the result to the supplied delegate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;
using static Obtato.Kyuyo.DataContract.LabelFilterContainerData;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;

namespace Obtato.Kyuyo.Nencho.Dialogs.SeisanDialog.Models
{
	/// <summary>
	///  精算処理ダイアログの操作情報を保持します。
	/// </summary>
	public class SeisanDialogViewModel : NotifyPropertyChangedObject
	{
		# region フィールド

		/// <summary>
		/// Format names exposed through DateFormat; which one applies depends only on whether the
		/// payment rule's date format is 和暦.
		/// </summary>
		private const string _和暦書式 = "ERA_YMD";
		private const string _西暦書式 = "YMD";

		// 依存オブジェクト
		private IUnityContainer _localContainer;
		private CommonMasterModel _commonMasterModel;
		private EmployeeGridViewModel _empViewModel;

		// 本モデルが保持する情報
		private SalaryPaymentRule.日付の表示形式区分 _dayFormatCategory;
		/// <summary>
		/// Container passed to LoadInitializeData; the initial values and the closing and
		/// last-payment checks all read its 年調精算情報, while the label, lock and cash-date checks do
		/// not.
		/// </summary>
		private AdjustTaxInfoContainerData _adjustTaxContainer;

		/// <summary>
		/// Adjustment year; it is compared with the cash payment date's year and is used to build
		/// the first day of that year for the summary message.
		/// </summary>
		private long _nenchoNendo;
		private bool _isKyuyoSeisanChecked;
		private bool _isEnableKyuyoSeisanButton;
		private string _給与支給日;
		private bool _isShoyoSeisanChecked;
		private bool _isEnableShoyoSeisanButton;
		private string _賞与支給日;
		private bool _isGenkinSeisanChecked;
		private DateTime _genkin支給日;
		private bool _is不足額転記しないChecked;

		#endregion フィールド

		# region コンストラクタ

		private SeisanDialogViewModel() {
		}

		/// <summary>
		/// Dependent objects are taken here, but the master data is only resolved later, in
		/// LoadInitializeData.
		/// </summary>
		public SeisanDialogViewModel(IUnityContainer container, EmployeeGridViewModel employeeGridModel)
		{
			_localContainer = container;
			_empViewModel = employeeGridModel;

			// Removing before adding leaves exactly one subscription of this handler, which is the
			// only way a grid selection change reaches IsEnableSeisanButton.
			_empViewModel.PropertyChanged -= this.EmployeeViewModel_PropertyChanged;
			_empViewModel.PropertyChanged += this.EmployeeViewModel_PropertyChanged;
		}
		#endregion コンストラクタ

		#region プロパティ

		public EmployeeGridViewModel EmpGridViewModel
		{
			get { return _empViewModel; }
		}

		/// <summary>
		/// 給与領域を精算します。
		/// </summary>
		public bool IsKyuyoSeisanChecked
		{
			get { return _isKyuyoSeisanChecked; }
			set
			{
				// Turning this choice on clears the other two backing fields directly, so their
				// setters never run and NotifyMyProperties must announce them. Turning it off
				// selects nothing else, which leaves all three false; GetSeisanMethod and
				// SeisanSummaryMessage treat that state as cash settlement.
				if (_isKyuyoSeisanChecked != value) {
					_isKyuyoSeisanChecked = value;
					if (_isKyuyoSeisanChecked) {
						// コントロールの相互作用排他仕様により、どちらか一方のみチェック可能
						_isShoyoSeisanChecked = false;
						_isGenkinSeisanChecked = false;
					}
					NotifyMyProperties();
				}
			}
		}
	
		/// <summary>
		/// 給与精算ボタンの有効状態を取得または設定します。
		/// </summary>
		public bool IsEnableKyuyoSeisanButton
		{
			get
			{
				return _isEnableKyuyoSeisanButton;
			}
			set
			{
				// Plain assignment with no change notice; SetInitializedSeisanValue sets it from
				// whether salary data exists this year.
				_isEnableKyuyoSeisanButton = value;
			}
		}

		/// <summary>
		/// 給与支給日
		/// </summary>
		public string 給与支給日
		{
			get { return _給与支給日; }
			set { _給与支給日 = value; }
		}

		/// <summary>
		/// 賞与領域を精算します。
		/// </summary>
		public bool IsShoyoSeisanChecked
		{
			get { return _isShoyoSeisanChecked; }
			set
			{
				// Same exclusive rule as IsKyuyoSeisanChecked.
				if (_isShoyoSeisanChecked != value) {
					_isShoyoSeisanChecked = value;
					if (_isShoyoSeisanChecked) {
						// コントロールの相互作用排他仕様により、どちらか一方のみチェック可能
						_isKyuyoSeisanChecked = false;
						_isGenkinSeisanChecked = false;
					}
					NotifyMyProperties();
				}
			}
		}

		/// <summary>
		/// 賞与精算ボタンの有効状態を取得または設定します。
		/// </summary>
		public bool IsEnableShoyoSeisanButton
		{
			get
			{
				return _isEnableShoyoSeisanButton;
			}
			set
			{
				_isEnableShoyoSeisanButton = value;
			}
		}

		/// <summary>
		/// 賞与支給日
		/// </summary>
		public string 賞与支給日
		{
			get { return _賞与支給日; }
			set { _賞与支給日 = value; }
		}

		/// <summary>
		/// 現金精算を実行します。
		/// </summary>
		public bool IsGenkinSeisanChecked
		{
			get { return _isGenkinSeisanChecked; }
			set
			{
				// Same exclusive rule as IsKyuyoSeisanChecked.
				if (_isGenkinSeisanChecked != value) {
					_isGenkinSeisanChecked = value;
					if (_isGenkinSeisanChecked) {
						// コントロールの相互作用排他仕様により、どちらか一方のみチェック可能
						_isKyuyoSeisanChecked = false;	
						_isShoyoSeisanChecked = false;
					}
					NotifyMyProperties();
				}
			}
		}
		
		/// <summary>
		/// 現金精算を行う場合の給与支給日を取得または設定します。
		/// </summary>
		public DateTime Genkin支給日
		{
			get { return _genkin支給日; }
			set
			{
				// The summary message and the run button both depend on CanGenkinSeisan, which
				// reads this date, so both are re-announced.
				if (_genkin支給日 != value) {
					_genkin支給日 = value;
					NotifyPropertyChanged(() => this.SeisanSummaryMessage);
					NotifyPropertyChanged(() => this.IsEnableSeisanButton);
				}
			}
		}

		/// <summary>
		/// 現金精算を行う場合の給与支給日の有効状態を取得します。
		/// </summary>
		public bool IsEnableGenkin支給日 {
			get {
				// Follows the cash choice, so NotifyMyProperties re-announces it whenever any
				// choice changes.
				return this.IsGenkinSeisanChecked;
			}
		}

		/// <summary>
		/// 表示形式を利用者コードから取得します。
		/// </summary>
		public string DateFormat { get; private set; } 

		/// <summary>
		/// 不足額を明細書に転記しないのチェック情報。
		/// </summary>
		public bool Is不足額転記しないChecked
		{
			get { return _is不足額転記しないChecked; }
			set
			{
				// Only the summary message's wording depends on this flag here; ExecuteSeisan
				// reads the backing field when it builds parameters.
				if (_is不足額転記しないChecked != value) {
					_is不足額転記しないChecked = value;
					NotifyPropertyChanged(() => this.SeisanSummaryMessage);
				}
			}
		}

		/// <summary>
		/// 不足額を明細書に転記しないの有効状態を取得します。
		/// </summary>
		public bool IsEnable不足額転記しないCheck
		{
			// Disabled while cash settlement is chosen; the stored flag keeps its value and is
			// still sent by ExecuteSeisan.
			get { return !_isGenkinSeisanChecked; }
		}

		/// <summary>
		/// 精算する年末調整のサマリー情報を取得します。
		/// </summary>
		public string SeisanSummaryMessage
		{
			get
			{
				string message = string.Empty;

				// Salary and bonus each have their own wording, except that they share one text
				// when the shortfall is not transferred. Any other state, including no choice at
				// all, falls to the cash branch.
				if (_isKyuyoSeisanChecked)
				{
					message = _is不足額転記しないChecked ? "精算を実行しても、明細に差引不足税額は転記されません。" : "精算を実行すると、給与明細に差引過不足税額が転記されます。";
				}
				else if (_isShoyoSeisanChecked)
				{
					message = _is不足額転記しないChecked ? "精算を実行しても、明細に差引不足税額は転記されません。" : "精算を実行すると、賞与明細に差引過不足税額が転記されます。";
				}
				else
				{
					// Builds the first day of the adjustment year in the user's date format, which
					// is the earliest date CanGenkinSeisan accepts. For year N, a cash date
					// anywhere in year N or later yields the 金種表 message, and an earlier date
					// yields the prompt naming that first day.
					var dateText = CommonBizLogic.日付を文字列で表現する(new DateTime((int)_nenchoNendo, 1, 1), _dayFormatCategory, true, true);
					message = CanGenkinSeisan() ? "精算を実行すると、金種表に差引過不足税額が表示されます。" : string.Format("現金で精算する場合は、支給日を{0}以降で設定してください。", dateText);
				}
				return message;
			}
		}

		/// <summary>
		/// 精算ボタンの有効状態を取得します。
		/// </summary>
		public bool IsEnableSeisanButton
		{
			get
			{
				// Salary and bonus settlement need a selected employee; only cash settlement
				// depends on its date.
				if (!this.IsGenkinSeisanChecked) {
					return _empViewModel.ExistsSelectedItem;
				}
				return this.CanGenkinSeisan();
			}
		}

		#endregion プロパティ

		# region メソッド

		/// <summary>
		/// 画面を初期化します。
		/// </summary>
		/// <param name="taxContainer">対象従業員の情報。</param>
		internal void LoadInitializeData(AdjustTaxInfoContainerData taxContainer)
		{
			// The fields below must be cached before the three Set calls, because those calls read
			// _adjustTaxContainer and trigger notices for the summary message, which reads the
			// year and format.
			_commonMasterModel = _localContainer.Resolve<CommonMasterModel>();

			// 前提情報のキャッシュ
			_dayFormatCategory = _commonMasterModel.PaymentRule.日付の表示形式;
			this.DateFormat = _dayFormatCategory == SalaryPaymentRule.日付の表示形式区分.和暦 ? _和暦書式 : _西暦書式;
			_nenchoNendo = _commonMasterModel.NenchoYear;
			_adjustTaxContainer = taxContainer;

			// 画面再表示時の初期化情報を決める
			SetInitializedSeisanValue();
			SetInitialized支給日();
			SetInitialized不足額明細に転記しない();
		}

		/// <summary>
		/// Starts from salary, then lets the stored 処理方法 pick the choice. A preferred salary or
		/// bonus choice whose button is disabled falls back to cash, and なし tries salary, then
		/// bonus, then cash. Any 処理方法 not listed keeps the salary default.
		/// </summary>
		private void SetInitializedSeisanValue()
		{
			// デフォルト値は給与精算にしておく
			this.IsKyuyoSeisanChecked = true;

			// ボタンの有効状態をコントロールする
			this.IsEnableKyuyoSeisanButton = _adjustTaxContainer.年調精算情報.本年に給与データがあるか;
			this.IsEnableShoyoSeisanButton = _adjustTaxContainer.年調精算情報.本年に賞与データがあるか;

			switch (_adjustTaxContainer.年調精算情報.処理方法)
			{
				case AdjustmentType.給与精算:
					if (_isEnableKyuyoSeisanButton) {
						this.IsKyuyoSeisanChecked = true;
					}
					else {
						this.IsGenkinSeisanChecked = true;
					}
					break;
				case AdjustmentType.賞与精算:
					if (IsEnableShoyoSeisanButton) {
						this.IsShoyoSeisanChecked = true;
					}
					else {
						this.IsGenkinSeisanChecked = true;
					}
					break;
				case AdjustmentType.現金精算:
					this.IsGenkinSeisanChecked = true;
					break;
				case AdjustmentType.なし:
					if (_isEnableKyuyoSeisanButton) {
						this.IsKyuyoSeisanChecked = true;
					}
					else if (_isEnableShoyoSeisanButton) {
						this.IsShoyoSeisanChecked = true;
					}
					else {
						this.IsGenkinSeisanChecked = true;
					}
					break;
			}
		}

		/// <summary>
		/// Each label is either the pay name followed by this year's last pay date (in the user's
		/// format, with 支給) in brackets, or 支給なし when no such pay exists.
		/// </summary>
		private void SetInitialized支給日()
		{
			// 本年の給与支給日
			if (_adjustTaxContainer.年調精算情報.本年に給与データがあるか) {
				var date = CommonBizLogic.日付を文字列で表現する(_adjustTaxContainer.年調精算情報.本年の最終の給与支給日, _dayFormatCategory, true, true);
				this.給与支給日 = string.Format("{0}({1} 支給)",_adjustTaxContainer.年調精算情報.給与名称, date);
			}
			else {
				this.給与支給日 = "支給なし";
			}

			// 本年の賞与支給日
			if (_adjustTaxContainer.年調精算情報.本年に賞与データがあるか) {
				var date = CommonBizLogic.日付を文字列で表現する(_adjustTaxContainer.年調精算情報.本年の最終の賞与支給日, _dayFormatCategory, true, true);
				this.賞与支給日 = string.Format("{0}({1} 支給)", _adjustTaxContainer.年調精算情報.賞与名称, date);
			}
			else {
				this.賞与支給日 = "支給なし";
			}

			// 現金支給日
			this.Genkin支給日 = _adjustTaxContainer.年調精算情報.支払日;
		}


		private void SetInitialized不足額明細に転記しない()
		{
			// Set through the property, so a change re-announces the summary message.
			Is不足額転記しないChecked = _adjustTaxContainer.年調精算情報.不足額の精算を年調明細書に出力;
		}

		/// <summary>
		/// 本年最終に給与支給をした従業員をデフォルトチェック状態にします。
		/// </summary>
		internal void SetInitializeSelectedEmployees()
		{
			foreach (var viewModel in _empViewModel.Items) {
				// Only employees whose settlement form is still 未精算 are pre-checked; other
				// employees keep their current check state.
				if (viewModel.GetEmployee().EmployeeNenchoStatusData.精算形態 == AdjustmentType.なし) {
					viewModel.IsChecked = true;
				}
			}
		}
		
		/// <summary>
		/// 年調年度以降に精算日が設定されているかを確認します。
		/// </summary>
		/// <returns>
		/// 年調年度以降に精算日が設定されていればtrueを返却します。
		/// </returns>
		private bool CanGenkinSeisan()
		{
			// Compares only the year: when the adjustment year is N, any day of year N or later
			// passes and the last day of year N-1 fails.
			return this.Genkin支給日.Year >= _nenchoNendo;
		}

		/// <summary>
		/// 精算方法を取得します。
		/// </summary>
		/// <returns>
		/// 給与精算の場合は｢精算Param.精算方法Type.給与精算｣。
		/// 賞与精算の場合は｢精算Param.精算方法Type.賞与精算｣。
		/// 現金精算の場合は｢精算Param.精算方法Type.現金精算｣を返却します。
		/// </returns>
		private 精算Param.精算方法Type GetSeisanMethod()
		{
			// When no choice is on, this falls through to cash.
			if (this.IsKyuyoSeisanChecked) {
				return 精算Param.精算方法Type.給与精算;
			}
			if (this.IsShoyoSeisanChecked) {
				return 精算Param.精算方法Type.賞与精算;
			}
			return 精算Param.精算方法Type.現金精算;
		}

		/// <summary>
		/// 一括年末調整処理を実行し、結果を取得します。
		/// </summary>
		/// <param name="ExecSeisan">一括年末調整処理。</param>
		/// <param name="targetEmpIDList">精算対象者の従業員IDのリスト。</param>
		/// <returns>一括年末調整処理結果。</returns>
		internal AdjustTaxResultContainerData ExecuteSeisan(Func<AdjustTaxParamContainerData, AdjustTaxResultContainerData> ExecSeisan, List<long> targetEmpIDList)
		{
			var seisanParamList = new List<精算Param>();

			// Every employee gets the same method and transfer flag. Duplicate IDs produce
			// duplicate parameters, and an empty list still calls the delegate, with an empty
			// list.
			targetEmpIDList.ForEach(id => seisanParamList.Add(new 精算Param { 従業員ID = id, 精算方法 = this.GetSeisanMethod(), 不足額を明細に転記しない = this._is不足額転記しないChecked }));

			// The cash date is sent whatever method is chosen.
			return ExecSeisan(new AdjustTaxParamContainerData { 現金精算支給日 = this.Genkin支給日, 精算対象従業員リスト = seisanParamList });
		}

		/// <summary>
		/// システム付箋が存在するかを確認します。
		/// </summary>
		/// <param name="targetEmpIDList">精算対象従業員のID。</param>
		/// <returns>システム付箋種別と結果列挙体。</returns>
		internal SeisanExecutingCheckResults CheckExistsSystemFusen(List<long> targetEmpIDList)
		{
			// Reports SystemFusenExists as soon as one target ID matches an item key in the first
			// filter of any system-code group; empty groups and the SL108 code are skipped, and an
			// empty ID list yields OK.
			bool hasSystemFusen = false;

			// システム付箋が設定されている場合は対象外とする。
			FusenFilterUtil util = new FusenFilterUtil();
			Dictionary<FusenFilterKey, List<LabelFilterModel>> fusenFilterModelsGroupBySystemCode = new Dictionary<FusenFilterKey, List<LabelFilterModel>>();
			util.GenerateSystemCodeGroupedFusenFilter(_localContainer.Resolve<LabelFilterModelCollection>(), ref fusenFilterModelsGroupBySystemCode);
			// システム付箋でループする
			foreach (var models in fusenFilterModelsGroupBySystemCode.Values)
			{
				var fusen = models.FirstOrDefault();
				// Only the first filter of each group is examined.
				if (fusen == null || fusen.SystemCode == "SL108")
					continue;

				// 精算対象の従業員IDを調べる
				foreach (var id in targetEmpIDList)
				{
					if (fusen.ConditionDetails.ToList().Find(item => id == item.ItemKey) != null)
					{
						hasSystemFusen = true;
						// This break only leaves the inner loop; the flag ends the outer one
						// below.
						break;
					}
				}
				if (hasSystemFusen)
					// 一つの従業員がヒットすれば十分である
					break;
			}
			return hasSystemFusen ? SeisanExecutingCheckResults.SystemFusenExists : SeisanExecutingCheckResults.OK;
		}

		/// <summary>
		/// 在籍者の給与締済チェックを行う。
		/// </summary>
		/// <returns>給与精算確認結果</returns>
		internal SeisanExecutingCheckResults CheckExistsLastKyuyo()
		{
			// Reads a flag already computed into the container; no pay data is queried here.
			if (_adjustTaxContainer.年調精算情報.翌年度の給与があるか)
			{
				return SeisanExecutingCheckResults.KyuyoClosed;
			}
			return SeisanExecutingCheckResults.OK;
		}

		/// <summary>
		/// 対象者に給与ロックがかかっているかを確認します。
		/// </summary>
		/// <param name="lockInfoList">ロック情報リスト。</param>
		/// <returns>給与ロック存在確認結果。</returns>
		internal SeisanExecutingCheckResults CheckExistKyuyoLock(List<ロック情報Type> lockInfoList)
		{
			// Find returns null when no entry has 給与ロック set, so an empty list gives OK.
			return lockInfoList.Find(lockInfo => lockInfo.給与ロック) == null ? SeisanExecutingCheckResults.OK : SeisanExecutingCheckResults.KyuyoLockExists;
		}

		/// <summary>
		/// 給与締めでの支給が賞与の支給より前であるかを確認します。
		/// </summary>
		/// <returns>給与締めが賞与より開始日が後である確認結果。</returns>
		internal SeisanExecutingCheckResults CheckIsKyuyoNotLast支給()
		{
			// Equal dates give OK here and in CheckIsShoyoNotLast支給, so at most one of the two
			// checks can fail.
			if (_adjustTaxContainer.年調精算情報.本年の最終の給与支給日 < _adjustTaxContainer.年調精算情報.本年の最終の賞与支給日) {
				return SeisanExecutingCheckResults.KyuyoNotLastPay;
			}
			return SeisanExecutingCheckResults.OK;
		}

		/// <summary>
		/// 在籍者の賞与締済チェックを行う。
		/// </summary>
		/// <returns>賞与精算確認結果</returns>
		internal SeisanExecutingCheckResults CheckExistsLastShoyo()
		{
			if (_adjustTaxContainer.年調精算情報.翌年度の賞与があるか) {
				return SeisanExecutingCheckResults.ShoyoClosed;
			}
			return SeisanExecutingCheckResults.OK;
		}

		/// <summary>
		/// 対象者に賞与ロックがかかっているかを確認します。
		/// </summary>
		/// <param name="lockInfoList">ロック情報リスト。</param>
		/// <returns>賞与ロック存在確認結果。</returns>
		internal SeisanExecutingCheckResults CheckExistShoyoLock(List<ロック情報Type> lockInfoList)
		{
			// Same rule as CheckExistKyuyoLock, applied to 賞与ロック.
			return lockInfoList.Find(lockInfo => lockInfo.賞与ロック) == null ? SeisanExecutingCheckResults.OK : SeisanExecutingCheckResults.ShoyoLockExists;
		}

		/// <summary>
		/// 賞与締めでの支給が給与の支給より前であるかを確認します。
		/// </summary>
		/// <returns>賞与締めが給与より開始日が後である確認結果。</returns>
		internal SeisanExecutingCheckResults CheckIsShoyoNotLast支給()
		{
			if (_adjustTaxContainer.年調精算情報.本年の最終の給与支給日 > _adjustTaxContainer.年調精算情報.本年の最終の賞与支給日) {
				return SeisanExecutingCheckResults.ShoyoNotLastPay;
			}
			return SeisanExecutingCheckResults.OK;
		}

		/// <summary>
		/// 現金精算が可能であるかチェックを行う。
		/// </summary>
		/// <param name="baseDate">業務日付</param>
		/// <returns>現金精算の確認結果</returns>
		internal SeisanExecutingCheckResults CheckCanGenkinSeisanExecuted(DateTime baseDate)
		{
			// The base date is cut to midnight, so a cash date on the base day passes and only
			// earlier days give GenkinPaymentDayPassed.
			if (Genkin支給日 < new DateTime(baseDate.Year, baseDate.Month, baseDate.Day)) {
				return SeisanExecutingCheckResults.GenkinPaymentDayPassed;
			}
			return SeisanExecutingCheckResults.OK;
		}

		# endregion メソッド

		#region イベントハンドラ

		private void EmployeeViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var viewModel = sender as EmployeeGridViewModel;
			// Only the property name is taken from the expression; changes to any other grid
			// property are ignored.
			var prop = PropertySupport.ExtractPropertyName(() => viewModel.ExistsSelectedItem);
			if (e.PropertyName == prop) {
				// 本プロパティの変更によって影響する状態のみを更新する
				NotifyPropertyChanged(() => this.IsEnableSeisanButton);
			}
		}

		/// <summary>
		/// Lists every property that depends on the three choice flags; a new property bound to
		/// them must be added here, or the view will not refresh it.
		/// </summary>
		private void NotifyMyProperties()
		{
			// 本メソッドを呼び出したコントロールの ViewModel の状態変更を促す
			// WPF のバインディングで、相互依存は原則禁止されているため、必要な項目は列挙する
			NotifyPropertyChanged(() => this.IsKyuyoSeisanChecked);
			NotifyPropertyChanged(() => this.IsShoyoSeisanChecked);
			NotifyPropertyChanged(() => this.IsGenkinSeisanChecked);
			NotifyPropertyChanged(() => this.SeisanSummaryMessage);
			NotifyPropertyChanged(() => this.IsEnableGenkin支給日);
			NotifyPropertyChanged(() => this.IsEnable不足額転記しないCheck);
			NotifyPropertyChanged(() => this.IsEnableSeisanButton);
		}

		#endregion イベントハンドラ
	}
}
