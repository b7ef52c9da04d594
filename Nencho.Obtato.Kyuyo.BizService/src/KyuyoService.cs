/*
 * Exposes the payroll and year-end adjustment operations of the main unit to service clients.
 * Nearly every public method forwards its arguments to a static adapter and returns that adapter's
 * result. Most are wrapped in enter and exit debug log lines, and a finally block writes the exit
 * line even when the call throws. Because the behavior attribute hosts a single instance, the
 * fields are shared by every caller, so CurrentServiceYear and the pending view kind hold whatever
 * the last caller set. Screens open either at once or on a later Windows Forms timer tick, and one
 * fixed table ID keys the stored tax-exempt commuting allowance value.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ComponentModel.Composition;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizService;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Nencho.Obtato.Kyuyo.ServiceContract;
using System.Windows.Forms;

namespace Nencho.Obtato.Kyuyo.BizService
{
	/// <summary>WCFサービス実装用のBizServiceクラスです。</summary>
	[Export(typeof(IKyuyoService))]
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
	public class KyuyoService : IKyuyoService
	{
		/// <summary>
		/// Set by composition through the Import attribute, not by the constructor, so it stays
		/// null until the container has satisfied this instance. NotifyNenchoModuleOpened
		/// dereferences it without a check.
		/// </summary>
		[Import]
		private INenchoChannelController nenchoServiceChannelController;

		/// <summary>
		/// A Windows Forms timer raises Tick through the message loop of the thread that owns it,
		/// which lets OpenSpecificView hand the opening to a later tick instead of doing it inside
		/// the call.
		/// </summary>
		private Timer openSpecificViewTimer;
		/// <summary>
		/// Shared between OpenSpecificView and the Tick handler. The handler reads this field, not
		/// a captured argument, so if a second asynchronous request arrives before the tick, the
		/// later kind is the one opened.
		/// </summary>
		private KyuyoViewKind _viewKind;
		/// <summary>
		/// Cleared by the constructor and by Initialize, and otherwise changed only through this
		/// public setter. GetShinkokushoView hands back whatever value it holds at that moment.
		/// </summary>
		public ShinkokushoView ShinkokushoView { get; set; }
		/// <summary>
		/// Table ID shared by the get, set and clear methods for the tax-exempt commuting allowance
		/// difference. Together with the employee ID and two zero keys it addresses a single stored
		/// value, so all three methods must build the same key.
		/// </summary>
		private const long TaxExemptionCarfareR2TableId = 902L;
		/// <summary>
		/// Never assigned inside this class, so it is 0 until a caller sets it. Every method that
		/// passes it on sends that 0 to its adapter until then.
		/// </summary>
		public int CurrentServiceYear { get; set; }

		/// <summary>コンストラクタ</summary>
		public KyuyoService()
		{
			Logger.Instance.Debug("enter");
			ShinkokushoView = null;
			openSpecificViewTimer = new Timer();
			// The handler runs on each tick until the timer is stopped. OpenSpecificViewAsync
			// stops the timer itself, so one Start yields one opening.
			openSpecificViewTimer.Tick += OpenSpecificViewAsync;
			// One millisecond asks for the next tick as soon as the timer can deliver it. The real
			// delay depends on the timer's resolution and on when the message loop gets to it.
			openSpecificViewTimer.Interval = 1;
			Logger.Instance.Debug("exit");
		}

		public void Initialize()
		{
			// Drops the stored declaration view, so GetShinkokushoView returns null until
			// something sets the property again. It leaves the timer, the pending view kind and
			// CurrentServiceYear untouched.
			ShinkokushoView = null;
		}

		public CalculateAnnualIncomeResult CalculateAnnualIncome(List<long> employeeIDs)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return TaxCalculationAdapter.Calculate(employeeIDs);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>年調ポータル起動時に呼び出されます。</summary>
		public void NotifyNenchoModuleOpened()
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Runs when the portal reports it has opened. If the injected controller has not
				// been composed, this line throws NullReferenceException; the exit line is still
				// logged, but the exception reaches the caller.
				nenchoServiceChannelController.Initialize();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>年調ポータル終了時に呼び出されます。</summary>
		public void NotifyNenchoModuleClosing()
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Closing work is left entirely to the adapter; the channel controller initialized
				// on open is not touched here.
				ClosingAdapter.NenchoModuleClosing();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>指定したウィンドウをアクティブにします。</summary>
		public void ActivateNenchoModule(IntPtr hwnd)
		{
			// A zero handle means there is no window to bring forward, so the call does nothing
			// instead of passing it to the Windows API.
			if (hwnd != IntPtr.Zero)
			{
				// The bool the API returns is discarded, so a refused activation is not reported
				// to the caller.
				SetForegroundWindow(hwnd);
			}
		}

		/// <summary>年調本体のウィンドウをアクティブにします</summary>
		public void ActivateKyuyoMainUnit()
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Raises the main window without switching screens, the same call
				// DoOpenSpecificView makes after a successful switch.
				WindowControllAdapter.ShowForegroundWindow();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// Windows API：ウィンドウをフォアグラウンドにする
		/// </summary>
		/// <param name="hWnd">フォアグランドウィンドウに持ってきたいウィンドウのポインタ</param>
		/// <returns>成功したらtrue、失敗したらfalse</returns>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		/// <summary>年調本体＋年調ポータルの指定した画面を開きます</summary>
		public OpenViewResult OpenSpecificView(KyuyoViewKind viewKind, bool isAsync)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Stored before the branch so that the synchronous path and the later Tick handler
				// both read the kind from the same field.
				_viewKind = viewKind;

				if (isAsync)
				{
					// Starting a timer that is already running leaves it running, so two quick
					// asynchronous calls still produce one tick, and that tick opens the kind
					// stored last.
					openSpecificViewTimer.Start();
					// SUCCEEDED here only means the request was queued. The real outcome of
					// DoOpenSpecificView on the tick is never reported back to this caller.
					return OpenViewResult.SUCCEEDED;
				}
				else
				{
					// The synchronous path returns the adapter's actual result, including any
					// value other than success.
					return DoOpenSpecificView(_viewKind);
				}
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public OpenViewResult DoOpenSpecificView(KyuyoViewKind viewKind)
		{
			Logger.Instance.Debug("enter");
			try
			{
				OpenViewResult result;
				// The adapter first switches the main unit to the requested screen. The main
				// window is raised to the foreground only when the adapter reports SUCCEEDED; any
				// other result is returned without touching the window.
				result = WindowControllAdapter.ShowSpecificView(viewKind);
				if (result == OpenViewResult.SUCCEEDED)
				{
					WindowControllAdapter.ShowForegroundWindow();
				}
				return result;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		void OpenSpecificViewAsync(object sender, EventArgs e)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Stopped before the open so that no further tick fires while the view is being
				// shown, even if showing it processes messages.
				openSpecificViewTimer.Stop();
				// The OpenViewResult is dropped, because the asynchronous caller was already told
				// SUCCEEDED.
				DoOpenSpecificView(_viewKind);
			}
			finally
			{
				// Stopping again in finally keeps the timer off if the open throws. The exception
				// then leaves the Tick handler into the message loop, not into the original
				// service call.
				openSpecificViewTimer.Stop();

				Logger.Instance.Debug("exit");
			}
		}

		public ShinkokushoView GetShinkokushoView()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return ShinkokushoView;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		// 源泉徴収票関連 ====================================================================
		public decimal CalculateNenzeigaku(decimal 差引課税給与所得金額)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return TaxCalculationAdapter.CalculateNenzeiGaku(差引課税給与所得金額);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public decimal CalculateKyuyoShotokuKojogoKingaku(decimal 課税支給合計金額)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return TaxCalculationAdapter.CalculateKyuyoShotokuKojogoKingaku(課税支給合計金額);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public AdjustTaxResultContainerData AdjustTax(AdjustTaxParamContainerData containerData)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// The parameter container goes straight to the adapter, and the adapter's result
				// container is returned unchanged.
				return AdjustTaxAdapter.AdjustTax(containerData);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void ShowWebHelpByHelpID(int helpID)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// The help ID is not checked here; whether it is valid is left to the adapter, as
				// the URL is in the next method.
				WindowControllAdapter.ShowWebHelpByHelpID(helpID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void ShowWebHelpByUrl(string url)
		{
			Logger.Instance.Debug("enter");
			try
			{
				WindowControllAdapter.ShowWebHelpByUrl(url);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public QueryTaxPayAmountResult QueryTaxPayAmount(List<long> employeeIDs)
		{
			Logger.Instance.Debug("enter");
			try
			{

				List<decimal> payAmountList = new List<decimal>();
				// A fresh list is handed to the adapter with the IDs and is then placed in the
				// result next to the adapter's return value. Anything the adapter adds to it
				// during the call reaches the caller, and an empty list means it added nothing.
				return new QueryTaxPayAmountResult(
					TaxCalculationAdapter.QueryTaxPayAmount(employeeIDs, payAmountList),
					payAmountList);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		// 共通マスタ関連
		public CommonMasterContainerData GetCommonMasterContainerData()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return CommonMasterContainerAdapter.GetCommonMasterContainerData();
			}
			catch (Exception ex)
			{
				// Logged inside catch, which runs before finally, so the log shows the full
				// exception text followed by exit. The bare throw rethrows the same exception with
				// its original stack trace.
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public CommonMasterContainerData.CompanyInfoData GetCompanyInfoData()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return CommonMasterContainerAdapter.GetCompanyInfoData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void SetCompanyInfoData(CommonMasterContainerData.CompanyInfoData companyInfoData)
		{
			Logger.Instance.Debug("enter");
			try
			{
				CommonMasterContainerAdapter.SetCompanyInfoData(companyInfoData);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public CommonMasterContainerData.ResidentTaxBudgetAccount GetResidentTaxBudgetAccount()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return CommonMasterContainerAdapter.GetResidentTaxBudgetAccount();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void SetResidentTaxBudgetAccount(CommonMasterContainerData.ResidentTaxBudgetAccount rtbAccount)
		{
			Logger.Instance.Debug("enter");
			try
			{
				CommonMasterContainerAdapter.SetResidentTaxBudgetAccount(rtbAccount);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public CommonMasterContainerData.CompanyMyNumberInfoType GetCompanyMyNumberInfo()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return CommonMasterContainerAdapter.GetCompanyMyNumberInfo();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public CommonMasterContainerData.DepartmentInfoData GetDepartmentInfoData()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return CommonMasterContainerAdapter.GetDepartmentInfoData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public CommonMasterContainerData.BudgetAccountInfoData GetBudgetAccountInfoData()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return CommonMasterContainerAdapter.GetBudgetAccountInfoData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public CommonMasterContainerData.SimeGroupInfoData GetSimeGroupInfoData()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return CommonMasterContainerAdapter.GetSimeGroupInfoData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public int GetCurrentNenchoYear()
		{
			Logger.Instance.Debug("enter");
			try
			{
				// The year comes from the common master through the adapter and is separate from
				// CurrentServiceYear. Reading it does not update that property.
				return CommonMasterContainerAdapter.GetNenchoNendo();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public CommonMasterContainerData.SalaryPaymentRule GetPaymentRuleData()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return CommonMasterContainerAdapter.GetPaymentRuleData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void SetCalculationRange(CommonMasterContainerData.SalaryPaymentRule.集計範囲区分 range)
		{
			Logger.Instance.Debug("enter");
			try
			{
				CommonMasterContainerAdapter.SetCalculationRange(range);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		// 選択従業員カラーリング関連
		public LabelFilterContainerData GetLabelFilterContainerData()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return LabelFilterContainerAdapter.GetLabelFilterContainerData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}
		public LabelFilterContainerData.FilteringConditionData GetFilteringConditionData(long filterID)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// The service contract takes long IDs but the adapter takes int, so the explicit
				// cast narrows them. Values outside the int range do not come through unchanged:
				// they wrap unless the build enables overflow checking. The same narrowing applies
				// to the other long-to-int ID casts below.
				return LabelFilterContainerAdapter.GetFilteringConditionData((int)filterID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void SetFilteringConditionData(LabelFilterContainerData.FilteringConditionData filterData)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Passed by ref so the adapter can replace the reference, but only this method's
				// parameter variable changes. The method returns void, so any replacement is not
				// handed back to the service caller.
				LabelFilterContainerAdapter.SetFilteringConditionData(ref filterData);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void RemoveFilteringConditionData(long containerID)
		{
			Logger.Instance.Debug("enter");
			try
			{
				LabelFilterContainerAdapter.RemoveFilteringConditionData((int)containerID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData GetFilteringConditionAttachedItemData(long itemID)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return LabelFilterContainerAdapter.GetFilteringConditionItemData((int)itemID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void SetFilteringConditionAttachedItemData(LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData item)
		{
			Logger.Instance.Debug("enter");
			try
			{
				LabelFilterContainerAdapter.SetFilteringConditionItemData(ref item);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void RemoveFilteringConditionAttachedItemData(long itemID)
		{
			Logger.Instance.Debug("enter");
			try
			{
				LabelFilterContainerAdapter.RemoveFilteringConditionItemData((int)itemID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public LabelColorContainerData GetLabelColorContainerData()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return NenchoLabelColorAdapter.GetLabelColorContainerData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		// 年調ポータル関連
		public PortalEmployeeListContainerData GetPortalEmployeeListContainerData()
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Scoped by CurrentServiceYear, so a call made before the property is set asks the
				// adapter for year 0.
				return PortalEmployeeAdapter.GetPortalEmployeeListContainerData(CurrentServiceYear);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public EmployeeBasicInfoData GetEmployeeBasicInfoData(long empID)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return PortalEmployeeAdapter.GetEmployeeBasicInfoData(CurrentServiceYear, (int)empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public EmployeeNenchoStatusData GetEmployeeNenchoStatusData(long empID)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return PortalEmployeeAdapter.GetEmployeeNenchoStatusData(CurrentServiceYear, (int)empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void SetPortalEmployeeContainerData(PortalEmployeeContainerData containerData)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// The save is filed under the shared CurrentServiceYear property, whatever the
				// container itself holds.
				PortalEmployeeAdapter.SetPortalEmployeeContainerData(CurrentServiceYear, ref containerData);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public ShinkokushoCommonMasterContainerData GetShinkokushoCommonMasterContainerData()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return ShinkokushoCommonMasterAdapter.GetShinkokushoCommonMasterContainerData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public ShinkokushoEmployeeInfoContainerData GetShinkokushoEmployeeInfoContainerData(long empID)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return ShinkokushoEmployeeInfoContainerAdapter.GetShinkokushoEmployeeInfoContainerData((int)empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public FuyoKojoShinkokushoContainerData GetFuyoKojoShinkokushoContainerData(long empID)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return FuyoKojoShinkokushoContainerAdapter.GetFuyoKojoShinkokushoContainerData((int)empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public FuyoKojoShinkokushoContainerListData GetFuyoKojoShinkokushoContainerListData(List<long> employeeIdList)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return FuyoKojoShinkokushoContainerAdapter.GetFuyoKojoShinkokushoContainerListData(employeeIdList);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public int SetFuyoKojoShinkokushoContainerData(FuyoKojoShinkokushoContainerData containerData, bool forceSave)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Unlike the other setters, this one returns the adapter's int and forwards
				// forceSave untouched; the adapter decides what each value means.
				return FuyoKojoShinkokushoContainerAdapter.SetFuyoKojoShinkokushoContainerData(ref containerData, forceSave);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public KihaishoState IsKihaishoKojoInput(int year, int empId)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Takes the year and employee as int arguments from the caller instead of using
				// CurrentServiceYear, so it can ask about a year other than the shared one.
				return FuyoKojoShinkokushoContainerAdapter.IsKihaishoKojoInput(year, empId);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public HokenryoKojoShinkokushoContainerData GetHokenryoKojoShinkokushoContainerData(long empID)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return HokenryoKojoShinkokushoContainerAdapter.GetHokenryoKojoShinkokushoContainerData(CurrentServiceYear, (int)empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void SetHokenryoKojoShinkokushoContainerData(HokenryoKojoShinkokushoContainerData containerData)
		{
			Logger.Instance.Debug("enter");
			try
			{
				HokenryoKojoShinkokushoContainerAdapter.SetHokenryoKojoShinkokushoContainerData(CurrentServiceYear, ref containerData);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public KihaishoKojoShinkokushoContainerData GetKihaishoKojoShinkokushoContainerData(long empID)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// The Kihaisho container is read, written and calculated through the Haigusha
				// adapter in this and the next two methods.
				return HaigushaKojoShinkokushoContainerAdapter.GetContainerData(CurrentServiceYear, (int)empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void SetKihaishoKojoShinkokushoContainerData(KihaishoKojoShinkokushoContainerData containerData)
		{
			Logger.Instance.Debug("enter");
			try
			{
				HaigushaKojoShinkokushoContainerAdapter.SetContainerData(CurrentServiceYear, ref containerData);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public KihaishoKojoShinkokushoContainerData CalcKihaishoKojoShinkokushoContainerData(KihaishoKojoShinkokushoContainerData containerData)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// The container is passed by ref, but the caller receives the adapter's return
				// value, not the possibly replaced parameter.
				return HaigushaKojoShinkokushoContainerAdapter.CalcContainerData(ref containerData);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public JutakuLoanShinkokushoContainerData GetJutakuLoanShinkokushoContainerData(long empID)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return JutakuLoanShinkokushoAdapter.GetJutakuLoanShinkokushoContainerData(CurrentServiceYear, (int)empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void SetJutakuLoanShinkokushoContainerData(JutakuLoanShinkokushoContainerData containerData)
		{
			Logger.Instance.Debug("enter");
			try
			{
				JutakuLoanShinkokushoAdapter.SetJutakuLoanShinkokushoContainerData(CurrentServiceYear, ref containerData);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public ZenshokuInfoContainerData GetZenshokuInfoContainerData(long empID)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return ZenshokuAdapter.GetZenshokuInfoContainerData((int)empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void SetZenshokuInfoContainerData(ZenshokuInfoContainerData containerData)
		{
			Logger.Instance.Debug("enter");
			try
			{
				ZenshokuAdapter.SetZenshokuInfoContainerData(ref containerData);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public GensenChoshuhyoEmployees GetGensenChoshuhyoEmployeesData()
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Uses the shared year, whereas the per-employee variant
				// GetGensenChoshuhyoInfoData below passes no year at all.
				return GensenChoshuContainerAdapter.GetGensenChoshuhyoEmployeesData(this.CurrentServiceYear);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public GensenChoshuhyoContainerData GetGensenChoshuhyoContainerData(List<long> EmployeeIds)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return GensenChoshuContainerAdapter.GetGensenChoshuhyoContainerData(this.CurrentServiceYear, EmployeeIds);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public GensenChoshuhyoInfoData GetGensenChoshuhyoInfoData(long employeeId)
		{
			// This and several forwarders after it have no enter and exit logging, so exceptions
			// from their adapters reach the caller without a debug trace from this class.
			return GensenChoshuContainerAdapter.GetGensenChoshuhyoContainerDataOfEmployee(employeeId);
		}

		public void SetGensenChoshuhyoContainerData(GensenChoshuhyoContainerData containerData)
		{
			GensenChoshuContainerAdapter.SetGensenChoshuhyoContainerData(containerData);
		}

		public LockStatusContainerData GetLockStatusContainerData(List<long> EmployeeIds)
		{
			return AdjustTaxAdapter.GetLockStatusContainerData(EmployeeIds);
		}

		public AdjustTaxInfoContainerData GetAdjustTaxInfoContainerData()
		{
			return AdjustTaxAdapter.GetAdjustTaxInfoContainerData();
		}

		public ChinginDaichoContainerData GetChinginDaichoContainerData(List<long> employeeIdList)
		{
			return ChinginDaichoContainerAdapter.GetChinginDaichoContainerData(employeeIdList);
		}

		public NenchoSummaryContainerData GetNenchoSummaryContainerData(List<long> employeeIdList)
		{
			// The summary adapters take the shared year as a second argument, after the ID list.
			return NenchoSummaryAdapter.GetNenchoSummaryContainerData(employeeIdList, this.CurrentServiceYear);
		}

		public PaymentSummaryContainerData GetPaymentSummaryContainerData(System.Collections.Generic.List<long> employeeIdList)
		{
			return PaymentSummaryAdapter.GetPaymentSummaryContainerData(employeeIdList, this.CurrentServiceYear);
		}

		public void SetPaymentSummaryContainerData(PaymentSummaryContainerData summaryContainer)
		{
			PaymentSummaryAdapter.SetPaymentSummaryContainerData(summaryContainer, this.CurrentServiceYear);
		}

		public KintaiSummaryContainerData GetKintaiSummaryContainerData(System.Collections.Generic.List<long> employeeIdList)
		{
			return KintaiSummaryAdapter.GetKintaiSummaryContainerData(employeeIdList);
		}

		public MeisaiKomokuContainerData GetMeisaiKomokuContainerData()
		{
			return MeisaiKomokuContainerAdapter.GetMeisaiKomokuContainerData();
		}

		public WithholdingDataContainerData GetWithholdingDataContainerData()
		{
			return WithholdingDataAdapter.GetWithholdingDataContainerData();
		}

		public Boolean SetWithholdingDataContainerData(WithholdingDataContainerData data)
		{
			return WithholdingDataAdapter.SetWithholdingDataContainerData(data);
		}

		public KyuyoShiharaiSokatsuhyoContainer GetKyuyoShiharaiSokatsuhyoContainerData(bool includeLittlePay)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return KyuyoShiharaiSokatsuhyoAdapter.GetKyuyoShiharaiSokatsuhyoContainerData(includeLittlePay);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type CalculateGensenChoshuhyoGokeihyo()
		{
			return HouteiChoshoGokeiHyoAdapter.CalculateGensenChoshuhyoGokeihyo();
		}

		public HouteiChoshoGokeiHyoContainerData GetHouteiChoshoGokeiHyoContainerData()
		{
			return HouteiChoshoGokeiHyoAdapter.GetHouteiChoshoGokeiHyoContainerData();
		}

		public void SetHouteiChoshoGokeiHyoContainerData(HouteiChoshoGokeiHyoContainerData containerData)
		{
			HouteiChoshoGokeiHyoAdapter.SetHouteiChoshoGokeiHyoContainerData(containerData);
		}

		public HouteiChoshoGokeiHyoUchiwakeContainerData GetHouteiChoshoGokeiHyoUchiwakeContainerData()
		{
			return HouteiChoshoGokeiHyoAdapter.GetHouteiChoshoGokeiHyoUchiwakeContainerData();
		}

		public UserInformationData GetLoginUserInfo()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return UserAdapter.GetLoginUserInfo();
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}
		// マイナンバー情報関連
		public Byte[] GetIV()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return MynumberAdapter.GetIV();
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public Boolean EntriedMynumberExceptSalaryPayer()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return MynumberAdapter.EntriedMynumberExceptSalaryPayer();
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public MynumberIchiranContainerData GetMynumberIchiranContainerData(List<long> EmployeeIds)
		{
			Logger.Instance.Debug("enter");
			try
			{
				return MynumberAdapter.GetMynumberIchiranContainerData(EmployeeIds);
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public MynumberSalaryPayerContainerData GetMynumberSalaryPayerContainerData()
		{
			Logger.Instance.Debug("enter");
			try
			{
				return MynumberAdapter.GetMynumberSalaryPayerContainerData();
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void EntryLog_ShowMynumber(string screenName, string employeeName, string employeeCode)
		{
			Logger.Instance.Debug("enter");
			try
			{
				MynumberAdapter.EntryLog_ShowMynumber(screenName, employeeName, employeeCode);
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void EntryLog_ShowMynumber_ExceptEmployeeInfo(string screenName)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Calls the same adapter method name as EntryLog_ShowMynumber but passes only the
				// screen name, with no employee name or code.
				MynumberAdapter.EntryLog_ShowMynumber(screenName);
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void EntryLog_ShowMynumberCity(string screenName, string cityName)
		{
			Logger.Instance.Debug("enter");
			try
			{
				MynumberAdapter.EntryLog_ShowMynumberCity(screenName, cityName);
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void EntryLog_PrintMynumber(string formName, string employeeName, string employeeCode)
		{
			Logger.Instance.Debug("enter");
			try
			{
				MynumberAdapter.EntryLog_PrintMynumber(formName, employeeName, employeeCode);
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void EntryLog_PrintMynumber_ExceptEmployeeInfo(string formName)
		{
			Logger.Instance.Debug("enter");
			try
			{
				MynumberAdapter.EntryLog_PrintMynumber(formName);
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void EntryLog_PrintMynumberCity(string formName, string cityName)
		{
			Logger.Instance.Debug("enter");
			try
			{
				MynumberAdapter.EntryLog_PrintMynumberCity(formName, cityName);
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public Boolean EntryLog_FileExportStart(string fileType, string filePath)
		{
			// Returns the adapter's bool directly, with no logging. Start, end and abort are
			// separate calls, and this class keeps no record of which export is in progress.
			return MynumberAdapter.EntryLog_FileExportStart(fileType, filePath);
		}

		public Boolean EntryLog_FileExportEnd(string fileType, string filePath)
		{
			return MynumberAdapter.EntryLog_FileExportEnd(fileType, filePath);
		}

		public Boolean EntryLog_FileExportAbort(string fileType, string filePath)
		{
			return MynumberAdapter.EntryLog_FileExportAbort(fileType, filePath);
		}

		public void EntryLog_FileExportMynumber(string employeeName, string employeeCode)
		{
			Logger.Instance.Debug("enter");
			try
			{
				MynumberAdapter.EntryLog_FileExportMynumber(employeeName, employeeCode);
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public TaxExemptionCarfareData GetTaxExemptionCarfareData(long employeeId)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Looks up the single entry for this employee under the fixed table ID, with both
				// extra key parts set to 0. SetTaxExemptionCarfareData writes this same key and
				// ClearTaxExemptionCarfareData removes it.
				var res = R2KaihiHanyoAdapter.GetDouble(TaxExemptionCarfareR2TableId, employeeId, 0, 0);
				// A null result means nothing is stored, and the caller gets null rather than a
				// record with a zero difference.
				if (res == null)
				{
					return null;
				}
				// Convert.ToDecimal turns the stored double into a decimal, keeping at most 15
				// significant digits and throwing OverflowException for values outside the decimal
				// range. For example, a stored 1234.5 comes back as 1234.5m.
				return new TaxExemptionCarfareData
				{
					従業員ID = employeeId,
					非課税となる通勤手当の差額 = Convert.ToDecimal((double)res),
				};
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void SetTaxExemptionCarfareData(TaxExemptionCarfareData data)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Writes the decimal back as a double under the same key that Get reads. A null
				// data argument throws when its ID is read, and that exception is logged and
				// rethrown like any other.
				R2KaihiHanyoAdapter.SetDouble(TaxExemptionCarfareR2TableId, data.従業員ID, 0, 0, Convert.ToDouble(data.非課税となる通勤手当の差額));
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public TaxExemptionCarfareData GetCalculatedTaxExemptionCarfareData(long employeeId)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Takes the figure from the wage ledger adapter instead of the stored entry, so
				// the result can differ from GetTaxExemptionCarfareData for the same employee. It
				// is converted to decimal the same way, but there is no null branch here.
				var taxExemptionPrice = ChinginDaichoContainerAdapter.GetTaxExemptionCarfareData(employeeId);
				return new TaxExemptionCarfareData
				{
					従業員ID = employeeId,
					非課税となる通勤手当の差額 = Convert.ToDecimal((double)taxExemptionPrice),
				};
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void ClearTaxExemptionCarfareData(long employeeId)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// Removes the entry under the same table ID, employee and zero keys that Get and
				// Set address.
				R2KaihiHanyoAdapter.Delete(TaxExemptionCarfareR2TableId, employeeId, 0, 0);
			}
			catch (Exception ex)
			{
				Logger.Instance.Debug(ex.ToString());
				throw;
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		// PCDesk連携用データ
		public List<PCDeskRenkeiData> GetPCDeskRenkeiDatas()
		{
			// Returns the adapter's list directly; among the calls here, only the ID-and-year
			// lookups below pass a year.
			return PCDeskRenkeiDataAdapter.GetPCDeskRenkeiDataList();
		}

		public bool SetPCDeskRenkeiData(PCDeskRenkeiData pcDeskRenkeiData)
		{
			return PCDeskRenkeiDataAdapter.SetPCDeskRenkeData(pcDeskRenkeiData);
		}

		public PCDeskRenkeiData GetPCDeskRenkeiDataByEmpIDAndNenchoNendo(long empId, long year)
		{
			// Both the employee ID and the year are narrowed to int before the lookup.
			return PCDeskRenkeiDataAdapter.GetPCDeskRenkeiDataByIdYear((int)empId, (int)year);
		}

		public OtherSalaryPayerData GetOtherSalaryPayerData(long empId, long year)
		{
			return OtherSalaryPayerDataAdapter.GetOtherSalaryPayerData((int)empId, (int)year);
		}

		public bool SetOtherPayerData(OtherSalaryPayerData data)
		{
			return OtherSalaryPayerDataAdapter.SetOtherSalaryPayerData(data);
		}

		#region PcDeskExportHistory

		public List<PCDeskExportRecordData> GetPCDeskExportHistory(long employeeId)
		{
			// The history adapter takes a uint, so a negative employee ID does not keep its value
			// through this cast.
			return PCDeskExportRecordTableAdapter.Get((uint)employeeId);
		}

		public bool AppendPCDeskExportHistory(PCDeskExportRecordData src)
		{
			return PCDeskExportRecordTableAdapter.Append(src);
		}

		public bool DeletePCDeskExportHistory(long seqNo)
		{
			// The sequence number is narrowed to int for deletion, and the bool returned is the
			// adapter's own.
			return PCDeskExportRecordTableAdapter.Delete((int)seqNo);
		}

		#endregion

		public string GetDefaultDataFolderPath()
		{
			// Returns the adapter's folder path string as is, with no checks in this class.
			return DefaultFolderPathAdapter.GetDefaultFolder();
		}
	}
}
