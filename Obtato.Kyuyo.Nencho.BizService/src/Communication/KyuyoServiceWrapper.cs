/*
 * Makes one service interface act as a switch between two implementations: a live one and a dummy
 * one, which is used while ServiceState.IsServiceAvailable is false. Almost every member asks
 * GetActiveService for the target at the moment of the call and forwards its arguments and result
 * unchanged, usually between "enter" and "exit" debug log lines. Apart from the two service
 * references, the wrapper keeps no data of its own, so every read and write goes wherever the
 * availability flag points at that instant. NotifyNenchoModuleOpened is the exception: it always
 * targets the live service, runs on a delegate started with BeginInvoke, and returns without
 * waiting. The personal-number display and print log methods also write a local operation log
 * after the remote one. WaitForTrue and DoEvents pump the WPF dispatcher on the calling thread
 * while a condition is polled.
 */
namespace Obtato.Kyuyo.Nencho.BizService.Communication
{
	#region using句
	using System;
	using System.Threading;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.Windows;
	using System.Windows.Threading;
	using Obtato.Kyuyo.Common;
	using Obtato.Kyuyo.DataContract;
	using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
	using global::Nencho.Obtato.Kyuyo.ServiceContract;
	#endregion

	/// <summary>
	/// Because the wrapper implements IKyuyoService itself, a caller can hold it wherever either
	/// service is expected, and need not check availability before each call.
	/// </summary>
	public class KyuyoServiceWrapper : IKyuyoService
	{
		/// <summary>
		/// Live implementation. NotifyNenchoModuleOpened casts it to IClientChannel, so for that
		/// method it must be a channel object; otherwise the cast throws inside the background
		/// delegate, and that exception is rethrown on the UI dispatcher.
		/// </summary>
		public IKyuyoService ActualService { get; set; }

		/// <summary>
		/// Returned instead of ActualService whenever the availability flag is false. Both
		/// references are public and settable, so replacing either one takes effect at the next
		/// forwarded call.
		/// </summary>
		public IKyuyoService DummyService { get; set; }

		/// <summary>
		/// Stores both implementations without checking them. A null reference fails only later,
		/// with a NullReferenceException at the first forwarded call that selects it.
		/// </summary>
		public KyuyoServiceWrapper(IKyuyoService actualService, IKyuyoService dummyService)
		{
			Logger.Instance.Debug("enter");

			this.ActualService = actualService;
			this.DummyService = dummyService;

			Logger.Instance.Debug("exit");
		}


		public void Initialize()
		{

		}
		
		/// <summary>
		/// Chooses the target on every call rather than caching it, so if the availability flag
		/// flips between two calls, the second call goes to the other implementation. It returns
		/// DummyService when the flag is false and ActualService when it is true.
		/// </summary>
		private IKyuyoService GetActiveService()
		{
			if (!ServiceState.IsServiceAvailable)
			{
				// Dummyサービスを返す
				return this.DummyService;
			}

			// 通常どおりのサービスを返す
			return this.ActualService;
		}

		/// <summary>
		/// Blocks the calling thread until condition returns true. The condition is checked first;
		/// each failed check is followed by one DoEvents pass, which pumps pending dispatcher work,
		/// and then a 10 ms sleep, so the window keeps painting while the thread waits. If the
		/// condition never becomes true, the loop never ends; a condition that throws ends the wait
		/// with that exception.
		/// </summary>
		private void WaitForTrue(Func<bool> condition)
		{
			while (!condition())
			{
				this.DoEvents();
				Thread.Sleep(10);
			};
		}

		/// <summary>
		/// Lets already-queued dispatcher work run on the current thread before returning. It posts
		/// ExitFrames at Background priority and then enters a nested message loop with PushFrame.
		/// Items queued at higher priority are processed first; when the Background item finally
		/// runs, it clears Continue, and PushFrame returns.
		/// </summary>
		private void DoEvents()
		{
			DispatcherFrame frame = new DispatcherFrame();
			// Dispatcher.CurrentDispatcher belongs to the calling thread, so the frame is pumped
			// on that thread's own queue, normally the UI thread's.
			Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(this.ExitFrames), frame);
			Dispatcher.PushFrame(frame);
		}

		/// <summary>
		/// Callback posted by DoEvents. Setting Continue to false on the frame passed in is what
		/// ends the nested loop started by PushFrame. The null return exists only because
		/// DispatcherOperationCallback must return an object.
		/// </summary>
		private object ExitFrames(object f)
		{
			((DispatcherFrame)f).Continue = false;

			return null;
		}


		/// <summary>
		/// Both accessors go to whichever implementation is active at that moment. A year set while
		/// one service is active is therefore not read back through the other. The getter logs
		/// "exit" in a finally block, so the pair of log lines stays matched even when the
		/// underlying get throws.
		/// </summary>
		public int CurrentServiceYear
		{
			get
			{
				Logger.Instance.Debug("enter");
				try
				{
					return this.GetActiveService().CurrentServiceYear;
				}
				finally
				{
					Logger.Instance.Debug("exit");
				}
			}
			set
			{
				Logger.Instance.Debug("enter");

				// There is no try/finally here, so an exception from the target skips the exit log
				// line and reaches the caller unchanged.
				this.GetActiveService().CurrentServiceYear = value;

				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// Routed per access in the same way as CurrentServiceYear; the view object is held by the
		/// active implementation, not by this wrapper.
		/// </summary>
		public Obtato.Kyuyo.DataContract.ShinkokushoView ShinkokushoView
		{
			get
			{
				Logger.Instance.Debug("enter");
				try
				{
					return this.GetActiveService().ShinkokushoView;
				}
				finally
				{
					Logger.Instance.Debug("exit");
				}
			}
			set
			{
				Logger.Instance.Debug("enter");

				this.GetActiveService().ShinkokushoView = value;

				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 年末調整の年調所得見積額を再計算します。
		/// </summary>
		public virtual CalculateAnnualIncomeResult CalculateAnnualIncome(List<long> employeeIDs)
		{
			Logger.Instance.Debug("enter");

			// The result is kept in a local so the exit line can be logged before returning.
			// Because there is no finally, an exception from the service skips that line.
			var result = this.GetActiveService().CalculateAnnualIncome(employeeIDs);

			Logger.Instance.Debug("exit");

			return result;
		}

		/// <summary>
		/// 給与側サービスにNotifyNenchoModuleOpenedを呼び出して
		/// 年末側モジュールのウィンドウを表示させます。
		/// ※本処理を呼び出している給与ウインドウはモーダル表示だが年末調整の方はモードレスで表示させる為、
		///   年末調整ウィンドウの表示を待たずに給与処理ウインドウのダイアログを終了してしまうので
		///   Parslyの画面の表示がアクティブにならない。
		/// 　対策として非同期処理とする。
		/// </summary>
		public virtual void NotifyNenchoModuleOpened()
		{
			Logger.Instance.Debug("called");

			// Wrapping the work in a delegate lets the remote call run off the calling thread, so
			// this method can return before the other side has finished opening its window.
			var actionDelegate = new Action(() =>
			{
				Logger.Instance.Debug("delegate:enter");
				try
				{
					// Uses ActualService directly and ignores the availability flag, so this
					// notification is never sent to the dummy implementation.
					var channel = this.ActualService;
					// The channel state is read only for the log line and is never tested. A
					// faulted or closed channel still receives the call, and any resulting
					// exception goes to the catch below.
					var state = ((IClientChannel)channel).State;
					Logger.Instance.Debug("ChanelのState = " + state.ToString());

					channel.NotifyNenchoModuleOpened();
				}
				catch (Exception ex)
				{
					// Nothing waits for this delegate, so an exception left on the worker would go
					// unobserved. Rethrowing it inside a callback invoked on the application
					// dispatcher at Send priority raises it on the UI thread instead. This needs
					// Application.Current to be non-null at the time of the failure.
					Application.Current.Dispatcher.Invoke(DispatcherPriority.Send, new DispatcherOperationCallback(exObj => { throw (Exception)exObj; }), ex);
				}
				finally
				{
					Logger.Instance.Debug("delegate:exit");
				}
			});
			// Completedを待たずに終了する。
			actionDelegate.BeginInvoke(null, null);

			// Logged as soon as the delegate has been queued, which is usually before the remote
			// call has completed, so the log order does not mean the notification was delivered.
			Logger.Instance.Debug("給与側サービスNotifyNenchoModuleOpenedを呼び出し");
		}

		/// <summary>
		/// 給与側サービスにNotifyNenchoModuleClosingを呼び出して
		/// 年末調整モジュールを終了します。
		/// </summary>
		public virtual void NotifyNenchoModuleClosing()
		{
			Logger.Instance.Debug("enter");

			// Unlike the "opened" notification, this one is synchronous and follows the
			// availability flag, so while the service is unavailable the dummy implementation
			// receives it.
			this.GetActiveService().NotifyNenchoModuleClosing();

			Logger.Instance.Debug("exit");
		}


		/// <summary>
		/// 年末調整モジュールのアクティブ化を行います
		/// </summary>
		public virtual void ActivateNenchoModule(IntPtr hwnd)
		{
			Logger.Instance.Debug("enter");

			// The window handle is passed through untouched; the wrapper does not test it for zero
			// or validity.
			this.GetActiveService().ActivateNenchoModule(hwnd);

			Logger.Instance.Debug("exit");
		}

		/// <summary>
		/// 給与側サービスを操作し、給与計算アプリケーションを前面に表示させます
		/// </summary>
		public virtual void ActivateKyuyoMainUnit()
		{
			Logger.Instance.Debug("enter");

			this.GetActiveService().ActivateKyuyoMainUnit();

			Logger.Instance.Debug("exit");
		}

		/// <summary>
		/// 指定した画面を開くように呼び出し元に指示します
		/// </summary>
		public virtual OpenViewResult OpenSpecificView(Obtato.Kyuyo.DataContract.KyuyoViewKind viewKind, bool isAsync)
		{
			Logger.Instance.Debug("enter");

			// Returns straight from the forwarded call, so this method writes only the enter line.
			// The isAsync flag is not acted on here; it is simply handed to the target.
			return this.GetActiveService().OpenSpecificView(viewKind, isAsync);
		}

		/// <summary>
		/// 税務署提出情報のView情報を取得します
		/// </summary>
		public virtual ShinkokushoView GetShinkokushoView()
		{
			// The suffix from GetDummyMark shows in the log which implementation served the call:
			// for example "enter-D" while the service is unavailable, and plain "enter" otherwise.
			Logger.Instance.Debug("enter" + GetDummyMark());

			try
			{
				return this.GetActiveService().GetShinkokushoView();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 差引課税給与所得金額に対する年税額と平均的な概算給与所得控除後の給与等の金額の計算を行います
		/// </summary>
		public virtual decimal CalculateNenzeigaku(decimal 差引課税給与所得金額)
		{
			Logger.Instance.Debug("enter");
			
			try
			{
				// The amount is forwarded unchanged; any rounding or table lookup for the tax
				// happens entirely in the active service.
				return this.GetActiveService().CalculateNenzeigaku(差引課税給与所得金額);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 課税支給合計金額から給与所得控除後の給与等の金額の計算を行います
		/// </summary>
		public decimal CalculateKyuyoShotokuKojogoKingaku(decimal 課税支給合計金額)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// No arithmetic is done in the wrapper; the decimal comes back exactly as the
				// active service computed it.
				return this.GetActiveService().CalculateKyuyoShotokuKojogoKingaku(課税支給合計金額);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 所得税額調整計算を実行し、調整結果を返します
		/// </summary>
		public Obtato.Kyuyo.DataContract.AdjustTaxResultContainerData AdjustTax(Obtato.Kyuyo.DataContract.AdjustTaxParamContainerData containerData)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// The parameter container is forwarded unchanged, and the result container is
				// whatever the active service returns.
				return this.GetActiveService().AdjustTax(containerData);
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
				// Help requests are routed like data calls, so while the service is unavailable
				// the dummy implementation decides what a help request does.
				this.GetActiveService().ShowWebHelpByHelpID(helpID);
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
				// The URL string is forwarded as given; the wrapper does not check it for null or
				// empty values.
				this.GetActiveService().ShowWebHelpByUrl(url);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}
		
		/// <summary>
		/// 指定した社員の年間徴収税額を問い合わせます
		/// </summary>
		public QueryTaxPayAmountResult QueryTaxPayAmount(List<long> employeeIDs)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// The employee ID list goes to the target as given; how an empty or null list is
				// treated is decided by the active service.
				return this.GetActiveService().QueryTaxPayAmount(employeeIDs);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		#region 処理設定情報

		/// <summary>
		/// 共通マスタのデータを取得します
		/// </summary>
		public virtual Obtato.Kyuyo.DataContract.CommonMasterContainerData GetCommonMasterContainerData()
		{
			Logger.Instance.Debug("enter" + GetDummyMark());

			try
			{
				// One of the few reads tagged with GetDummyMark, so the log shows whether master
				// data came from the dummy implementation.
				return this.GetActiveService().GetCommonMasterContainerData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 会社情報のデータをDBから取得します
		/// </summary>
		public virtual Obtato.Kyuyo.DataContract.CommonMasterContainerData.CompanyInfoData GetCompanyInfoData()
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetCompanyInfoData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 会社情報のデータをDBに保存します
		/// </summary>
		public virtual void SetCompanyInfoData(Obtato.Kyuyo.DataContract.CommonMasterContainerData.CompanyInfoData companyInfoData)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// Writes are routed like reads. A save made while the service is unavailable
				// therefore reaches the dummy implementation, not the live one.
				this.GetActiveService().SetCompanyInfoData(companyInfoData);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}




		/// <summary>
		/// 住民税引落口座情報のデータをDBから取得します
		/// </summary>
		public virtual Obtato.Kyuyo.DataContract.CommonMasterContainerData.ResidentTaxBudgetAccount GetResidentTaxBudgetAccount()
		{
			Logger.Instance.Debug("enter");

			try
			{
				// Reads the account from the currently active implementation; a value saved
				// earlier through the other implementation is not visible here.
				return this.GetActiveService().GetResidentTaxBudgetAccount();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 住民税引落口座情報のデータをDBに保存します
		/// </summary>
		public virtual void SetResidentTaxBudgetAccount(Obtato.Kyuyo.DataContract.CommonMasterContainerData.ResidentTaxBudgetAccount rtbAccount)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// As with the company data, the account is saved to whichever implementation is
				// active when this call is made.
				this.GetActiveService().SetResidentTaxBudgetAccount(rtbAccount);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 個人番号に関わる機能情報を取得します。（源泉徴収票の受け取り方法の設定を含む）
		/// </summary>
		public virtual Obtato.Kyuyo.DataContract.CommonMasterContainerData.CompanyMyNumberInfoType GetCompanyMyNumberInfo()
		{
			Logger.Instance.Debug("enter");

			try
			{
				// The personal-number settings, including how withholding slips are received, come
				// from the active implementation with no processing here.
				return this.GetActiveService().GetCompanyMyNumberInfo();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 部門情報のデータをDBから取得します
		/// </summary>
		public virtual Obtato.Kyuyo.DataContract.CommonMasterContainerData.DepartmentInfoData GetDepartmentInfoData()
		{
			Logger.Instance.Debug("enter");

			try
			{
				// The department data is returned as the target built it; the wrapper does not
				// filter or cache it.
				return this.GetActiveService().GetDepartmentInfoData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 勘定科目情報のデータをDBから取得します
		/// </summary>
		public virtual Obtato.Kyuyo.DataContract.CommonMasterContainerData.BudgetAccountInfoData GetBudgetAccountInfoData()
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetBudgetAccountInfoData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 締め日グループ情報のデータをDBから取得します
		/// </summary>
		public virtual Obtato.Kyuyo.DataContract.CommonMasterContainerData.SimeGroupInfoData GetSimeGroupInfoData()
		{
			Logger.Instance.Debug("enter");

			try
			{
				// Each call asks the target again, because nothing is cached between calls.
				return this.GetActiveService().GetSimeGroupInfoData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 年調年度を取得する
		/// </summary>
		public virtual int GetCurrentNenchoYear()
		{
			Logger.Instance.Debug("enter" + GetDummyMark());

			try
			{
				// This method and the CurrentServiceYear property are separate calls on the
				// target; nothing in the wrapper keeps the two values in step.
				return this.GetActiveService().GetCurrentNenchoYear();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 集計方法・集計範囲の情報を取得する
		/// </summary>
		public virtual Obtato.Kyuyo.DataContract.CommonMasterContainerData.SalaryPaymentRule GetPaymentRuleData()
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetPaymentRuleData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// いわゆる給与計算の「支払方法」タブでの「集計範囲」の設定を行う
		/// </summary>
		public virtual void SetCalculationRange(Obtato.Kyuyo.DataContract.CommonMasterContainerData.SalaryPaymentRule.集計範囲区分 range)
		{
			Logger.Instance.Debug("enter");

			// There is no try/finally, so if the target throws, the exit line is not logged and
			// the exception propagates as is.
			this.GetActiveService().SetCalculationRange(range);

			Logger.Instance.Debug("exit");
		}

		#endregion

		#region ラベル情報

		/// <summary>
		/// ラベル抽出条件情報のデータをDBから取得
		/// </summary>
		public virtual Obtato.Kyuyo.DataContract.LabelFilterContainerData GetLabelFilterContainerData()
		{
			Logger.Instance.Debug("enter" + GetDummyMark());

			try
			{
				// Tagged with GetDummyMark so the log shows which implementation supplied the
				// label filters.
				return this.GetActiveService().GetLabelFilterContainerData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 指定したラベル抽出条件情報のデータをDBから取得します
		/// </summary>
		public virtual Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData GetFilteringConditionData(long filterID)
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetFilteringConditionData(filterID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// ラベル抽出条件情報のデータをDBに保存します
		/// （指定したFilterIDが存在しなければ新規作成します）
		/// </summary>
		public virtual void SetFilteringConditionData(Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData filterData)
		{
			Logger.Instance.Debug("enter");

			// Whether an unknown FilterID leads to a new record is decided by the target; the
			// wrapper only forwards the data.
			this.GetActiveService().SetFilteringConditionData(filterData);

			Logger.Instance.Debug("exit");
		}

		/// <summary>
		/// 指定したラベル抽出条件情報のデータを
		/// 抽出条件情報DBから削除します
		/// </summary>
		public virtual void RemoveFilteringConditionData(long containerID)
		{
			Logger.Instance.Debug("enter");

			// Deletion is done by the active implementation; the wrapper does not check that the
			// ID exists before forwarding it.
			this.GetActiveService().RemoveFilteringConditionData(containerID);

			Logger.Instance.Debug("exit");
		}

		/// <summary>
		/// 指定したラベル抽出条件項目情報のデータをDBから取得します
		/// </summary>
		public virtual Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData GetFilteringConditionAttachedItemData(long ItemId)
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetFilteringConditionAttachedItemData(ItemId);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 指定したラベル抽出条件項目情報のデータをDBに保存します
		/// </summary>
		public virtual void SetFilteringConditionAttachedItemData(Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData item)
		{
			Logger.Instance.Debug("enter");

			// Stored through the active implementation; like the other setters without a finally,
			// a failure here leaves no exit line.
			this.GetActiveService().SetFilteringConditionAttachedItemData(item);

			Logger.Instance.Debug("exit");
		}

		/// <summary>
		/// 指定したラベル抽出条件項目情報のデータを
		/// 項目情報DBから削除します
		/// </summary>
		public virtual void RemoveFilteringConditionAttachedItemData(long ItemId)
		{
			Logger.Instance.Debug("enter");

			this.GetActiveService().RemoveFilteringConditionAttachedItemData(ItemId);

			Logger.Instance.Debug("exit");
		}

		/// <summary>
		/// ラベル色情報のデータをDBから取得します
		/// </summary>
		public Obtato.Kyuyo.DataContract.LabelColorContainerData GetLabelColorContainerData()
		{
			Logger.Instance.Debug("enter" + GetDummyMark());

			try
			{
				// Tagged with GetDummyMark, like the other list reads, so a dummy-served call is
				// visible in the log.
				return this.GetActiveService().GetLabelColorContainerData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		#endregion

		#region 年末調整操作情報

		/// <summary>
		/// 社員一覧のデータを取得します
		/// </summary>
		public virtual PortalEmployeeListContainerData GetPortalEmployeeListContainerData()
		{
			Logger.Instance.Debug("enter" + GetDummyMark());

			try
			{
				// Tagged with GetDummyMark so the log shows which implementation supplied the
				// employee list.
				return this.GetActiveService().GetPortalEmployeeListContainerData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 指定した給与社員の基本情報を取得します
		/// </summary>
		public virtual EmployeeBasicInfoData GetEmployeeBasicInfoData(long empID)
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetEmployeeBasicInfoData(empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 指定した給与社員の操作状態を取得します
		/// </summary>
		public virtual EmployeeNenchoStatusData GetEmployeeNenchoStatusData(long empID)
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetEmployeeNenchoStatusData(empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// データを更新します
		/// </summary>
		public virtual void SetPortalEmployeeContainerData(PortalEmployeeContainerData containerData)
		{
			Logger.Instance.Debug("enter");

			// There is no try/finally, so a failing update leaves no exit line in the log.
			this.GetActiveService().SetPortalEmployeeContainerData(containerData);

			Logger.Instance.Debug("exit");
		}

		/// <summary>
		/// 税務署提出情報用の共通マスタ情報を取得します
		/// </summary>
		public virtual ShinkokushoCommonMasterContainerData GetShinkokushoCommonMasterContainerData()
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetShinkokushoCommonMasterContainerData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		#endregion

		#region 年末調整 税務署提出情報

		/// <summary>
		/// 従業員ごとの税務署提出情報のうち、操作をすると変更が生まれる情報を
		/// 全て取得します
		/// </summary>
		public virtual ShinkokushoEmployeeInfoContainerData GetShinkokushoEmployeeInfoContainerData(long empID)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// Fetches one employee's data by ID from the active implementation; an unknown ID
				// is handled by the target.
				return this.GetActiveService().GetShinkokushoEmployeeInfoContainerData(empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 扶養控除申告書のデータを取得します
		/// </summary>
		public virtual FuyoKojoShinkokushoContainerData GetFuyoKojoShinkokushoContainerData(long empID)
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetFuyoKojoShinkokushoContainerData(empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 扶養控除申告書のデータを取得します
		/// </summary>
		public virtual FuyoKojoShinkokushoContainerListData GetFuyoKojoShinkokushoContainerListData(List<long> employeeIdList)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// Batch form of the single-employee call above; the list is passed through and the
				// combined result is returned unchanged.
				return this.GetActiveService().GetFuyoKojoShinkokushoContainerListData(employeeIdList);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public virtual int SetFuyoKojoShinkokushoContainerData(FuyoKojoShinkokushoContainerData containerData, bool forceSave)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// Both the meaning of forceSave and the int that comes back are defined by the
				// target; the wrapper returns that int untouched.
				return this.GetActiveService().SetFuyoKojoShinkokushoContainerData(containerData, forceSave);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 配偶者特別控除申告書が入力出来るか調べます
		/// </summary>
		public virtual KihaishoState IsKihaishoKojoInput(int year, int empId)
		{
			Logger.Instance.Debug("enter");
			
			try
			{
				// Takes an int employee ID, while most calls here take long; the value is
				// forwarded without conversion.
				return this.GetActiveService().IsKihaishoKojoInput(year, empId);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 保険料控除のデータを取得します
		/// </summary>
		public virtual HokenryoKojoShinkokushoContainerData GetHokenryoKojoShinkokushoContainerData(long empID)
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetHokenryoKojoShinkokushoContainerData(empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 保険料控除のデータをサービスに送ります
		/// </summary>
		public virtual void SetHokenryoKojoShinkokushoContainerData(HokenryoKojoShinkokushoContainerData containerData)
		{
			Logger.Instance.Debug("enter");

			try
			{
				this.GetActiveService().SetHokenryoKojoShinkokushoContainerData(containerData);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 配偶者特別控除申告書のデータを取得します
		/// </summary>
		public virtual KihaishoKojoShinkokushoContainerData GetKihaishoKojoShinkokushoContainerData(long empID)
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetKihaishoKojoShinkokushoContainerData(empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 配偶者特別控除申告書のデータをサービスに送ります
		/// </summary>
		public virtual void SetKihaishoKojoShinkokushoContainerData(KihaishoKojoShinkokushoContainerData containerData)
		{
			Logger.Instance.Debug("enter");

			try
			{
				this.GetActiveService().SetKihaishoKojoShinkokushoContainerData(containerData);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 配偶者特別控除申告書計算結果を取得します
		/// </summary>
		public virtual KihaishoKojoShinkokushoContainerData CalcKihaishoKojoShinkokushoContainerData(KihaishoKojoShinkokushoContainerData containerData)
		{
			Logger.Instance.Debug("enter");
			
			try
			{
				// The calculation runs in the active service. While the service is unavailable,
				// the calculated data comes from the dummy implementation.
				return this.GetActiveService().CalcKihaishoKojoShinkokushoContainerData(containerData);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 住宅借入金等調整控除申告書のデータを取得します
		/// </summary>
		public virtual JutakuLoanShinkokushoContainerData GetJutakuLoanShinkokushoContainerData(long empID)
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetJutakuLoanShinkokushoContainerData(empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 住宅借入金等調整控除申告書のデータをサービスに送ります
		/// </summary>
		public virtual void SetJutakuLoanShinkokushoContainerData(JutakuLoanShinkokushoContainerData containerData)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// Saved through the active implementation, with the exit line guaranteed by the
				// finally block.
				this.GetActiveService().SetJutakuLoanShinkokushoContainerData(containerData);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 給与の前職の源泉徴収票のデータを取得します
		/// </summary>
		public virtual ZenshokuInfoContainerData GetZenshokuInfoContainerData(long empID)
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetZenshokuInfoContainerData(empID);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 給与源泉徴収票の情報をサービスに送ります
		/// </summary>
		public virtual void SetZenshokuInfoContainerData(ZenshokuInfoContainerData containerData)
		{
			Logger.Instance.Debug("enter");
			// A null container is not forwarded. The call only logs that nothing was set and
			// returns normally, so the caller gets no error and nothing is saved.
			if (containerData != null)
			{
				this.GetActiveService().SetZenshokuInfoContainerData(containerData);
			}
			else
			{
				Logger.Instance.Debug("containerDataが未設定（null）");
			}
			Logger.Instance.Debug("exit");
		}

		#endregion

		#region 年末調整 集計表示＆再計算

		/// <summary>
		/// 年末調整集計画面用データを給与サイドから取得して返す。
		/// </summary>
		public NenchoSummaryContainerData GetNenchoSummaryContainerData(List<long> employeeIdList)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// The summary data is read from the payroll side on each call; nothing is kept
				// between calls.
				return this.GetActiveService().GetNenchoSummaryContainerData(employeeIdList);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public PaymentSummaryContainerData GetPaymentSummaryContainerData(List<long> employeeIdList)
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetPaymentSummaryContainerData(employeeIdList);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		public void SetPaymentSummaryContainerData(PaymentSummaryContainerData summaryContainer)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// Pairs with GetPaymentSummaryContainerData above. A read and a later save reach
				// the same implementation only if the availability flag has not changed in
				// between.
				this.GetActiveService().SetPaymentSummaryContainerData(summaryContainer);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 給与源泉徴収票の通常分を取得します
		/// </summary>
		public virtual GensenChoshuhyoEmployees GetGensenChoshuhyoEmployeesData()
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetGensenChoshuhyoEmployeesData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 給与源泉徴収票の通常分を取得します
		/// </summary>
		public virtual GensenChoshuhyoContainerData GetGensenChoshuhyoContainerData(List<long> EmployeeIds)
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetGensenChoshuhyoContainerData(EmployeeIds);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 給与源泉徴収票詳細画面用のデータを取得します。
		/// </summary>
		public virtual GensenChoshuhyoInfoData GetGensenChoshuhyoInfoData(long empID)
		{
			// Forwarded without any logging, so neither an enter nor an exit line appears for this
			// call.
			return this.GetActiveService().GetGensenChoshuhyoInfoData(empID);
		}

		/// <summary>
		/// 給与源泉徴収票の通常分を設定します
		/// </summary>
		public virtual void SetGensenChoshuhyoContainerData(GensenChoshuhyoContainerData containerData)
		{
			// Also forwarded without logging; the save goes to whichever implementation is active.
			this.GetActiveService().SetGensenChoshuhyoContainerData(containerData);
		}

		/// <summary>
		/// 賃金台帳データを取得します
		/// </summary>
		public ChinginDaichoContainerData GetChinginDaichoContainerData(List<long> employeeIdList)
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetChinginDaichoContainerData(employeeIdList);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 年末調整集計画面の勤怠情報用のデータを取得します
		/// </summary>
		/// <param name="employeeIdList">対象年末に対象になっている人だけ入っているリスト</param>
		public virtual KintaiSummaryContainerData GetKintaiSummaryContainerData(List<long> employeeIdList)
		{
			Logger.Instance.Debug("enter");

			// The list is not filtered here; the caller must already have limited it to employees
			// covered by the year-end adjustment.
			var result = this.GetActiveService().GetKintaiSummaryContainerData(employeeIdList);

			Logger.Instance.Debug("exit");

			return result;
		}

		/// <summary>
		/// 給与側から支払明細項目情報一覧を取得します
		/// </summary>
		public MeisaiKomokuContainerData GetMeisaiKomokuContainerData()
		{
			Logger.Instance.Debug("enter");

			var result = this.GetActiveService().GetMeisaiKomokuContainerData();

			Logger.Instance.Debug("exit");

			return result;
		}

		/// <summary>
		/// 合計表データを取得します
		/// </summary>
		public WithholdingDataContainerData GetWithholdingDataContainerData()
		{
			Logger.Instance.Debug("enter");

			var result = this.GetActiveService().GetWithholdingDataContainerData();

			Logger.Instance.Debug("exit");

			return result;
		}

		/// <summary>
		/// 集計表の情報を保存します
		/// </summary>
		public bool SetWithholdingDataContainerData(WithholdingDataContainerData data)
		{
			Logger.Instance.Debug("enter");

			// The bool comes from the target and is returned as is; an exception skips the exit
			// log because there is no finally.
			var result = this.GetActiveService().SetWithholdingDataContainerData(data);

			Logger.Instance.Debug("exit");

			return result;
		}

		/// <summary>
		/// 指定社員の年末操作ロック状態を取得する
		/// </summary>
		public LockStatusContainerData GetLockStatusContainerData(List<long> EmployeeIds)
		{
			// Returned without logging, though routing still follows the availability flag.
			return this.GetActiveService().GetLockStatusContainerData(EmployeeIds);
		}

		/// <summary>
		/// 調整計算に必要な情報を取得する
		/// </summary>
		public AdjustTaxInfoContainerData GetAdjustTaxInfoContainerData()
		{
			return this.GetActiveService().GetAdjustTaxInfoContainerData();
		}

		#endregion

		#region 帳票

		/// <summary>
		/// 帳票上部データを取得します
		/// </summary>
		public virtual KyuyoShiharaiSokatsuhyoContainer GetKyuyoShiharaiSokatsuhyoContainerData(bool includeLittlePay)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// includeLittlePay is passed through unchanged; what it includes is decided by the
				// active service.
				return this.GetActiveService().GetKyuyoShiharaiSokatsuhyoContainerData(includeLittlePay);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}


		/// <summary>
		/// 給与所得の源泉徴収票合計表の集計値取得
		/// </summary>
		public HouteiChoshoGokeiHyoContainerData.給与所得の源泉徴収票合計表Type CalculateGensenChoshuhyoGokeihyo()
		{
			// The totals are computed in the active service, with no logging around the call.
			return this.GetActiveService().CalculateGensenChoshuhyoGokeihyo();
		}

		/// <summary>
		/// 総人員数と法定調書数と人員内訳設定を取得する。
		/// </summary>
		[OperationContract]
		public HouteiChoshoGokeiHyoContainerData GetHouteiChoshoGokeiHyoContainerData()
		{
			return this.GetActiveService().GetHouteiChoshoGokeiHyoContainerData();
		}

		/// <summary>
		/// 給与所得の源泉徴収票合計表のうち人員内訳と調書上数値の設定を行う。
		/// 上記にある2種を纏めて処理するのは、プロパティの直接的内容書き換えが不可能な為。
		/// </summary>
		[OperationContract]
		public void SetHouteiChoshoGokeiHyoContainerData(HouteiChoshoGokeiHyoContainerData containerData)
		{
			this.GetActiveService().SetHouteiChoshoGokeiHyoContainerData(containerData);
		}

		public HouteiChoshoGokeiHyoUchiwakeContainerData GetHouteiChoshoGokeiHyoUchiwakeContainerData()
		{
			// Forwarded without logging, like the other calls in this region that lack an enter
			// line.
			return this.GetActiveService().GetHouteiChoshoGokeiHyoUchiwakeContainerData();
		}
		#endregion

		/// <summary>
		/// 個人番号関連情報を扱う為の情報の取得
		/// </summary>
		public virtual UserInformationData GetLoginUserInfo()
		{
			Logger.Instance.Debug("enter");

			try
			{
				// The user information is returned as the active implementation produced it.
				return this.GetActiveService().GetLoginUserInfo();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// CBC暗号化の為のIV値を取得します
		/// </summary>
		public virtual byte[] GetIV()
		{
			Logger.Instance.Debug("enter");

			try
			{
				// The IV bytes come from whichever implementation is active. The wrapper neither
				// checks the array's length nor keeps the array.
				return this.GetActiveService().GetIV();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 正給与支払者以外で個人番号が登録されているかどうか
		/// </summary>
		/// <returns>Trueなら登録あり</returns>
		public virtual bool EntriedMynumberExceptSalaryPayer()
		{
			Logger.Instance.Debug("enter");

			try
			{
				// The answer comes from the active service; true means a personal number is
				// registered for someone other than the main salary payer.
				return this.GetActiveService().EntriedMynumberExceptSalaryPayer();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 個人番号の一覧画面用のデータを取得します
		/// </summary>
		public virtual MynumberIchiranContainerData GetMynumberIchiranContainerData(List<long> EmployeeIds)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// The employee ID list is forwarded as given, and the list data returned by the
				// target is passed back unchanged.
				return this.GetActiveService().GetMynumberIchiranContainerData(EmployeeIds);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 個人番号の入力画面用のデータを取得します
		/// </summary>
		public virtual MynumberSalaryPayerContainerData GetMynumberSalaryPayerContainerData()
		{
			Logger.Instance.Debug("enter");

			try
			{
				return this.GetActiveService().GetMynumberSalaryPayerContainerData();
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 社員の個人番号表示の操作ログを記録する
		/// </summary>
		public virtual void EntryLog_ShowMynumber(string screenName, string employeeName, string employeeCode)
		{
			Logger.Instance.Debug("enter");

			// The remote operation log is written first. If that call throws, the local log line
			// after it is skipped, so a local entry implies the remote call returned.
			try
			{
				// 操作ログ保存
				this.GetActiveService().EntryLog_ShowMynumber(screenName, employeeName, employeeCode);

				//ローカルログ
				PresentationCommon.OperationLogger.WriteDispMynumberLog(screenName);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 社員情報を含まない個人番号表示の操作ログを記録する
		/// </summary>
		public virtual void EntryLog_ShowMynumber_ExceptEmployeeInfo(string screenName)
		{
			Logger.Instance.Debug("enter");

			// Same order as EntryLog_ShowMynumber: remote log first, then the local display log,
			// which is keyed only by screen name.
			try
			{
				// 操作ログ保存
				this.GetActiveService().EntryLog_ShowMynumber_ExceptEmployeeInfo(screenName);

				//ローカルログ
				PresentationCommon.OperationLogger.WriteDispMynumberLog(screenName);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 市町村向けの個人番号表示の操作ログを記録する
		/// </summary>
		public virtual void EntryLog_ShowMynumberCity(string screenName, string cityName)
		{
			Logger.Instance.Debug("enter");

			// The city name goes only to the remote log; the local log records the screen name
			// alone.
			try
			{
				// 操作ログ保存
				this.GetActiveService().EntryLog_ShowMynumberCity(screenName, cityName);

				//ローカルログ
				PresentationCommon.OperationLogger.WriteDispMynumberLog(screenName);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 社員の個人番号印刷の操作ログを記録する
		/// </summary>
		public virtual void EntryLog_PrintMynumber(string formName, string employeeName, string employeeCode)
		{
			Logger.Instance.Debug("enter");

			// Printing uses WritePrintMynumberLog locally instead of the display variant, and the
			// remote call still comes first.
			try
			{
				// 操作ログ保存
				this.GetActiveService().EntryLog_PrintMynumber(formName, employeeName, employeeCode);

				//ローカルログ
				PresentationCommon.OperationLogger.WritePrintMynumberLog(formName);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 社員情報を含まない個人番号印刷の操作ログを記録する
		/// </summary>
		public virtual void EntryLog_PrintMynumber_ExceptEmployeeInfo(string formName)
		{
			Logger.Instance.Debug("enter");

			// Same remote-then-local order as the other print log methods, with only the form name
			// sent.
			try
			{
				// 操作ログ保存
				this.GetActiveService().EntryLog_PrintMynumber_ExceptEmployeeInfo(formName);

				//ローカルログ
				PresentationCommon.OperationLogger.WritePrintMynumberLog(formName);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 市町村向けの個人番号印刷の操作ログを記録する
		/// </summary>
		public virtual void EntryLog_PrintMynumberCity(string formName, string cityName)
		{
			Logger.Instance.Debug("enter");

			// The city name is sent only to the remote log; the local print log gets the form
			// name.
			try
			{
				// 操作ログ保存
				this.GetActiveService().EntryLog_PrintMynumberCity(formName, cityName);

				//ローカルログ
				PresentationCommon.OperationLogger.WritePrintMynumberLog(formName);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 個人番号入力済年末調整申告データ出力開始ログを記録する
		/// </summary>
		public bool EntryLog_FileExportStart(string fileType, string filePath)
		{
			// The start, end and abort export log calls forward the file type and path and return
			// the target's bool, with no debug logging around them.
			return this.GetActiveService().EntryLog_FileExportStart(fileType, filePath);
		}

		/// <summary>
		/// 個人番号入力済年末調整申告データ出力正常終了ログを記録する
		/// </summary>
		public bool EntryLog_FileExportEnd(string fileType, string filePath)
		{
			return this.GetActiveService().EntryLog_FileExportEnd(fileType, filePath);
		}

		/// <summary>
		/// 個人番号入力済年末調整申告データ出力失敗・キャンセルログを記録する
		/// </summary>
		public bool EntryLog_FileExportAbort(string fileType, string filePath)
		{
			return this.GetActiveService().EntryLog_FileExportAbort(fileType, filePath);
		}

		/// <summary>
		/// 個人番号のファイル出力の操作ログを記録する
		/// </summary>
		public void EntryLog_FileExportMynumber(string employeeName, string employeeCode)
		{
			Logger.Instance.Debug("enter");

			// Unlike the display and print log methods, this one writes no local operation log;
			// only the remote entry is made.
			try
			{
				// 操作ログ保存
				this.GetActiveService().EntryLog_FileExportMynumber(employeeName, employeeCode);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		#region 通勤費ウィンドウ

		/// <summary>
		/// 指定した人の非課税通勤費データを取得する 
		/// </summary>
		public virtual TaxExemptionCarfareData GetTaxExemptionCarfareData(long employeeId)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// Reads the commuting allowance data for one employee from the active
				// implementation.
				return this.GetActiveService().GetTaxExemptionCarfareData(employeeId);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 非課税通勤費を変更する。
		/// </summary>
		public virtual void SetTaxExemptionCarfareData(TaxExemptionCarfareData data)
		{
			Logger.Instance.Debug("enter");
			
			try
			{
				// The changed data goes to the active service; the finally block still logs exit
				// if the save throws.
				this.GetActiveService().SetTaxExemptionCarfareData(data);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 指定した人の控除後通勤費データを取得する
		/// </summary>
		public virtual TaxExemptionCarfareData GetCalculatedTaxExemptionCarfareData(long employeeId)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// Returns the data after the deduction has been applied by the target, which is
				// separate from the raw data returned by GetTaxExemptionCarfareData.
				return this.GetActiveService().GetCalculatedTaxExemptionCarfareData(employeeId);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 指定した人の非課税通勤費データを削除する。
		/// </summary>
		public virtual void ClearTaxExemptionCarfareData(long employeeId)
		{
			Logger.Instance.Debug("enter");

			try
			{
				// Deletion for the given employee is done entirely by the active implementation.
				this.GetActiveService().ClearTaxExemptionCarfareData(employeeId);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		#endregion

		#region 給与業務連携

		public virtual List<PCDeskRenkeiData> GetPCDeskRenkeiDatas()
		{
			// Returns the list without logging; routing still follows the availability flag.
			return this.GetActiveService().GetPCDeskRenkeiDatas();
		}

		/// <summary>
		/// PCデスク1年分の連携情報を変更する。
		/// </summary>
		public virtual bool SetPCDeskRenkeiData(PCDeskRenkeiData pcDeskRenkeiData)
		{
			// The bool result from the target is returned unchanged.
			return this.GetActiveService().SetPCDeskRenkeiData(pcDeskRenkeiData);
		}

		/// <summary>
		/// 指定された年の給与業務連携情報を取得する。
		/// </summary>
		public PCDeskRenkeiData GetPCDeskRenkeiDataByEmpIDAndNenchoNendo(long empId, long year)
		{
			// The narrowing casts keep only the low 32 bits in the default unchecked context; for
			// example, an empId of 4294967297 reaches the target as 1.
			return this.GetActiveService().GetPCDeskRenkeiDataByEmpIDAndNenchoNendo((int)empId, (int)year);
		}

		#endregion // 給与業務連携

		#region 異動情報登録

		public OtherSalaryPayerData GetOtherSalaryPayerData(long empId, long year)
		{
			// Unlike the lookup above, empId and year are passed as long, without narrowing.
			return this.GetActiveService().GetOtherSalaryPayerData(empId, year);
		}

		public bool SetOtherPayerData(OtherSalaryPayerData data)
		{
			return this.GetActiveService().SetOtherPayerData(data);
		}

		#endregion // 異動情報登録

		#region 出力履歴

		public List<PCDeskExportRecordData> GetPCDeskExportHistory(long employeeId)
		{
			// The export history for one employee is read from the active implementation.
			return this.GetActiveService().GetPCDeskExportHistory(employeeId);
		}

		public bool AppendPCDeskExportHistory(PCDeskExportRecordData src)
		{
			// The record is appended through the active implementation, and its bool result is
			// returned.
			return this.GetActiveService().AppendPCDeskExportHistory(src);
		}

		public bool DeletePCDeskExportHistory(long seqNo)
		{
			// Deletes one history record by sequence number, as defined by the target.
			return this.GetActiveService().DeletePCDeskExportHistory(seqNo);
		}

		#endregion // 出力履歴

		/// <summary>
		/// Reads the same flag as GetActiveService, so the suffix matches the implementation used
		/// only if the flag does not change between the log line and the forwarded call. It returns
		/// "-D" for dummy and an empty string for live.
		/// </summary>
		private static string GetDummyMark()
		{
			return ServiceState.IsServiceAvailable ? string.Empty : "-D";
		}

		public virtual string GetDefaultDataFolderPath()
		{
			// Even the default data folder path is routed, so while the service is unavailable it
			// comes from the dummy implementation.
			return this.GetActiveService().GetDefaultDataFolderPath();
		}
	}
}
