/*
 * Coordinates three parties: the host controller, a channel to a separately started year-end
 * adjustment process, and modal dialogs owned by the current process's main window. A module set
 * through SetMyNenchoModule supplies the executable path, primary year, year check and help ID, so
 * it must be set before StartNenchoProcess, NendoCheck or the warning dialogs run. Change
 * notifications and view requests go to the channel asynchronously through a delegate's
 * BeginInvoke. Waits for the channel, the navigation frame or process exit spin with DoEvents and
 * 10 ms sleeps so the calling UI thread keeps pumping messages. Shared state is the process
 * handle, a visibility flag, an instance re-entry flag guarding process start and data closing,
 * and a static flag guarding OpenSpecificView.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Obtato.Kyuyo.Common;
using System.Windows.Interop;
using Obtato.Kyuyo.DataContract;
using System.Windows;
using System.Windows.Forms;
using Obtato.Kyuyo.MainUnit.BizService;
using Obtato.Kyuyo.Plugin.Loader.SystemFusenWarning;
using Obtato.Kyuyo.Plugin.Loader.NextYearGuidance;
using Obtato.Kyuyo.Plugin.Loader.NenchoNendoWarning;
using SR = Obtato.Kyuyo.DataContract.CommonMasterContainerData.SalaryPaymentRule;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.BizService;


namespace Obtato.Kyuyo.Plugin.Loader
{
    /// <summary>
    /// ホストや年末調整プラグインを操作するファサードクラス
    /// </summary>
    [ComVisible(false)]
    [Guid("353A89AB-7E4C-457A-A45C-271A0DC469DA")]
    [Export(typeof(NenchoFacade))]
    public class NenchoFacade : INenchoFacade
    {
        #region Import
        /// <summary>
        /// Filled by MEF composition, since the class is exported; until composition has run these
        /// fields are null, so every method that touches them depends on it having happened first.
        /// </summary>
        [Import]
        private IKyuyoHostController _kyuyoHostController;

        [Import]
        private INenchoChannelController _nenchoServiceChanelController;

        [Import]
        private IKyuyoWPFPrintService _kyuyoWPFPrintService;

        #endregion

        #region private member

        /// <summary>
        /// Set through SetMyNenchoModule; read for the executable path, the primary target year,
        /// the year check and the dialog help ID.
        /// </summary>
        private INenchoModule _nenchoModule;

        /// <summary>
        /// 年末調整のプロセスを保持します
        /// </summary>
        private Process _nenchoProcess;


        /// <summary>
        /// 年調画面に遷移したかどうかを表現する
        /// </summary>
        /// <remarks>年調画面を開く時にのみtrueにし、年調閉じる時にはfalseにする</remarks>
        private bool _isNenchoModuleVisible;

        /// <summary>
        /// 再入中かどうか
        /// </summary>
        private bool isReEntrant;

        #endregion

        #region private method
        /// <summary>
        /// DLLインポート(Win32API)
        /// </summary>
        /// <param name="dwProcessId"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        protected static extern bool AllowSetForegroundWindow(int dwProcessId);

        #endregion

        #region データトランスファー及びデリゲート

        [ComVisible(false)]
        public class NotifyDataChangeData
        {
            public INenchoChannelController Channel { get; set; }
            public UpdateKind UpdateKind { get; set; }
        }

        [ComVisible(false)]
        public class OpenSpecificViewData
        {
            public INenchoChannelController Channel { get; set; }
            public NenchoViewKind ViewKind { get; set; }
            public long EmployeeId { get; set; }
        }

        /// <summary>
        /// サービスコールメソッドのデリゲートオブジェクト
        /// </summary>
        private ServiceCallerDelegate callerDelegate;

        /// <summary>
        /// サービスコールメソッドのデリゲート
        /// </summary>
        /// <param name="callAction"></param>
        private delegate void ServiceCallerDelegate(Action callAction);

        #endregion

        /// <summary>
        /// Target of callerDelegate: runs the action on whichever thread invoked the delegate,
        /// between two log lines. Through BeginInvoke that is a thread-pool thread, so callers
        /// return before the channel call finishes and receive no result.
        /// </summary>
        private void CallService(Action callAction)
        {
            Logger.Instance.Debug("enter");
            callAction();
            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 再入防止のためのロックオブジェクト
        /// </summary>
        private object reentrantLocker = new object();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NenchoFacade()
        {
            Logger.Instance.Debug("enter");

            // Starts hidden; only OpenSpecificView sets this to true.
            _isNenchoModuleVisible = false;

            //サービスコールデリゲートを作成
            callerDelegate = new ServiceCallerDelegate(CallService);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// Replacing the module later changes the path, year and checks used by every subsequent
        /// call.
        /// </summary>
        public void SetMyNenchoModule(INenchoModule mod)
        {
            Logger.Instance.Debug("enter");

            this._nenchoModule = mod;

            Logger.Instance.Debug("exit");
        }

        public bool IsTwoWayConnectionEstablished()
        {
            // True only when both sides report established; the host is asked first, and the
            // channel is not queried at all if the host is down.
            Logger.Instance.Debug("enter");
            try
            {
                // まずホストが通信状態かどうか
                var b_Host = _kyuyoHostController.IsEstablished();
                if (!b_Host)
                {
                    return false;
                }

                // 次に出力コントローラーの通信状態
                var b_Service = _nenchoServiceChanelController.IsEstablished();
                if (!b_Service)
                {
                    return false;
                }

                return true;
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        public bool IsHostOpenning()
        {
            Logger.Instance.Debug("enter");

            try
            {
                // Reports whether the host is running, which is a different question from whether
                // the two-way connection is established.
                return _kyuyoHostController.IsRunnning();
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        public bool IsNenchoProcessRunning()
        {
            Logger.Instance.Debug("enter");

            try
            {
                // A null handle means this instance never started a process; HasExited separates a
                // live process from one that has already ended.
                bool result = _nenchoProcess != null && !_nenchoProcess.HasExited;
                Logger.Instance.Debug(string.Format("[{0}]", result));
                return result;

            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        public bool StartKyuyoService(int nNenchoYear)
        {
            Logger.Instance.Debug("[start]");

            // ホストに先に年度を伝えておく
            _kyuyoHostController.SetServiceCurrentYear(nNenchoYear);

            // The year was handed to the host above, before this check, so an already running host
            // still learns the year and the method reports success without restarting it.
            if (IsHostOpenning())
            {
                Logger.Instance.Debug("[end][IsHostOpenning() == true]");
                return true;
            }

            Logger.Instance.Debug("[IsHostOpenning() == false この後ホスト開始]");
            try
            {
                // A failure to start hosting is logged and returned as false instead of being
                // thrown to the caller.
                _kyuyoHostController.StartHosting();
            }
            catch (Exception e)
            {
                Logger.Instance.Debug(string.Format("[end][{0}]", e.ToString()));
                Trace.TraceError(e.Message);
                return false;
            }

            Logger.Instance.Debug("[end]");
            return true;
        }

        public void StartNenchoProcess()
        {
            // Runs under the re-entry guard, so while another guarded action (this one or
            // NotifyOfPayrollDataClosing) is in progress this call returns without starting
            // anything.
            this.ExecuteWithoutRecursive(() =>
                {
                    Logger.Instance.Debug("enter");

                    if (!this.IsNenchoProcessRunning())
                    {
                        // Passes the current process ID so the child knows its parent; for a
                        // parent ID of 1234 the argument is "/ppid=1234".
                        string processArgs = string.Format("/ppid={0}", Process.GetCurrentProcess().Id);

                        // 年調プロセスを起動する
                        // 親プロセスのプロセスIDを渡す
                        _nenchoProcess = Process.Start(_nenchoModule.GetExePath(), processArgs);
                        // Lets the new process bring its window to the foreground, which Windows
                        // otherwise restricts for processes that are not already in the
                        // foreground.
                        AllowSetForegroundWindow(_nenchoProcess.Id);
                    }
                    Logger.Instance.Debug("exit");
                }
            );
        }

        /// <summary>
        /// 年調のNaviFrameを閉じる
        /// </summary>
        /// <returns></returns>
        public bool CloseNenchoModule()
        {
            Logger.Instance.Debug("[start]");

            // ホストが起動していなければ単純にだけ閉じて終了
            if (!_kyuyoHostController.IsRunnning())
            {
                // With no host running there is nothing to close, so this counts as success and
                // the visibility flag is left as it is.
                return true;
            }
            try
            {
                // Cleared before the channel call, so IsNenchoModuleVisible reports false even
                // when termination fails.
                _isNenchoModuleVisible = false;
                // 年調ウインド閉じる
                CloseNenchoChannelInternal();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.Message, ex);
                return false;
            }

            Logger.Instance.Debug("[end]");

            return true;
        }

        /// <summary>
        /// 年調プロセス内クラスに対して通信が切れている旨を伝えます
        /// </summary>
        /// <returns></returns>
        protected bool CloseNenchoChannelInternal()
        {
            Logger.Instance.Debug("[start]");

            try
            {
                _isNenchoModuleVisible = false;
                // Any exception from Terminate is logged and turned into false, so callers see a
                // failure only through the return value.
                _nenchoServiceChanelController.Terminate();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.Message, ex);
                return false;
            }

            Logger.Instance.Debug("[end]");

            return true;
        }

        // 年調プロセスに対して通信断を告げるClose処理
        public bool CloseNenchoChannel()
        {
            Logger.Instance.Debug("[from C++][start]");

            // Order matters: the channel is told first, then the process is killed and awaited,
            // the host is reinitialized, and a new process is started. The returned value is the
            // channel result unless a later step throws, in which case it is false.
            bool bResult = CloseNenchoChannelInternal();

            try
            {
                // 年調プロセスをkill
                if (_nenchoProcess != null)
                {
                    Action act = () =>
                    {
                        _nenchoProcess.Kill();
                    };
                    // Kill runs on a thread-pool thread through BeginInvoke, so this thread goes
                    // straight on to the pumping wait below.
                    act.BeginInvoke(null, null);
                    Logger.Instance.Debug("[from C++][年調プロセスKill]");

                    //kill直後は年調プロセスが終了してないこともあるので、終了するまで待機する。

                    Logger.Instance.Debug("[年調プロセス終了待ちループ開始]");

                    // Polls every 10 ms while pumping messages so the UI stays responsive; the
                    // loop ends only once HasExited turns true.
                    while (_nenchoProcess.HasExited != true)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                        Logger.Instance.Debug("[from C++][メッセージループ 年調プロセス終了待ち]");
                    }

                    Logger.Instance.Debug("[年調プロセス終了待ちループ終了]");
                }
                // ホストの初期化
                _kyuyoHostController.Initialize();
                // 年調プロセス起動
                this.StartNenchoProcess();

            }
            catch (Exception ex)
            {
                // An exception from the kill, the wait, host initialization or the restart makes
                // the method return false, whatever the channel termination returned.
                Logger.Instance.Debug(ex.ToString());
                return false;
            }
            Logger.Instance.Debug("[from C++][end]");
            return bResult;
        }

        public bool ShowSystemFusenWarning()
        {
            // The help ID here is a fixed value rather than the module's help ID.
            var warning = new SystemFusenWarningDialog { HelpId = 7050 };

            // 親ウィンドウを設定
            SetParentWindow(warning, GetMainWindowHandle());

            //システム付箋警告
            var result = warning.ShowDialog();

            // 確認する場合は。年間サマリーを開く
            if (result == true)
            {
                // Only an explicit true opens the annual-summary view, for employee ID 0, and
                // returns true; cancelling or closing the dialog without a result returns false.
                OpenSpecificView(0, NenchoViewKind.NenchoNavi_ConfirmFusen);
                return true;
            }
            // 確認しない場合
            else
            {
                return false;
            }
        }

        /// すべて年調プロセスのINenchoChannelControllerに対し
        /// 対応するメソッドを順次呼びだしていきます。

        /// <summary>
        /// 奉行Ｖ独自の通知を伝えます
        /// </summary>
        /// <remarks>
        /// 奉行Ｖ独自の通知は対応するホスト単体のメソッドを呼び出します。
        /// </remarks>
        public void NotifyOfPayrollDataChanging(UpdateKind updateKind)
        {
            Logger.Instance.Debug("called");

            //未起動の場合はAsyncDispatcherの開放等を行うと例外が出るため、とりあえずスルー
            if (!IsTwoWayConnectionEstablished())
            {
                // Without both connections the notification is dropped, not queued, so a change
                // made before the process connects is never delivered.
                return;
            }

            // Sent through the service-call delegate, so this returns before the channel is called
            // and the sender never learns the outcome.
            callerDelegate.BeginInvoke(() =>
            {
                _nenchoServiceChanelController.NotifyOfPayrollDataChanging(updateKind);
            }
            , null, null);
        }

        /// <summary>
        /// 社員情報が変更されたという通知を伝える
        /// </summary>
        public void NotifyOfEmployeeModified()
        {
            Logger.Instance.Debug("enter");

            // Each Notify method in this group only maps its event to an UpdateKind and forwards
            // it, so all share the connection check and the asynchronous send above.
            NotifyOfPayrollDataChanging(UpdateKind.EmployeeModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 扶養家族のマスターを変更したという通知を伝える
        /// </summary>
        public void NotifyOfDependantsModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.DependentsModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 自治体マスターが変更されたという通知を伝える
        /// </summary>
        public void NotifyOfLocalGovModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.LocalGovernmentModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 事業所マスター情報が変更されたという通知を伝える
        /// </summary>

        public void NotifyOfDepartmentModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.DepartmentModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 会社情報が変更されたという通知を伝える
        /// </summary>
        public void NotifyOfCompanyInfoModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.CompanyInfoModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 年調情報が変更されたという通知を伝える
        /// </summary>
        public void NotifyOfNenchoInfoModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.NenchoInfoModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 給与支給ルール情報が変更されたという通知を伝える
        /// </summary>
        public void NotifyOfPaymentRuleModified()
        {
            Logger.Instance.Debug("enter");

            // Like its neighbours, adds nothing beyond selecting the UpdateKind value.
            NotifyOfPayrollDataChanging(UpdateKind.PaymentRuleModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 締日情報が変更されたという通知を伝える
        /// </summary>
        public void NotifyOfPaymentCloseDateModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.PaymentCloseDateModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 金融機関情報が変更されたという通知を伝える
        /// </summary>
        public void NotifyFinanceModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.FinanceModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 社会保険情報が変更されたという通知を伝える
        /// </summary>
        public void NotifySocInsModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.SocInsModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 労働保険情報が変更されたという通知を伝える
        /// </summary>
        public void NotifyLaborInsModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.LaborInsModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 賃金テーブルが変更されたという通知を伝える
        /// </summary>
        public void NotifyPaytableModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.PaytableModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 進捗情報が変更されたという通知を伝える
        /// </summary>
        public void NotifyProgressModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.ProgressModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 有休情報が変更されたという通知
        /// </summary>
        public void NotifyPayvacationModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.PayvacationModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 勤怠項目が変更されたという通知
        /// </summary>
        public void NotifyPayitemModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.PayitemModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 所定労働テーブルが変更されたという通知
        /// </summary>
        public void NotifyWorkdayModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.WorkdayModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// テーブル単価が変更されたという通知
        /// </summary>
        public void NotifyUnitpriceModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.UnitpriceModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// マイナンバー情報が変更されたという通知
        /// </summary>
        public void NotifyOfMynumberModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.MynumberModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// ユーザーが変更されたという通知
        /// </summary>
        public void NotifyOfUserModified()
        {
            Logger.Instance.Debug("enter");

            NotifyOfPayrollDataChanging(UpdateKind.UserModified);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// データベースを今から閉じるという通知を伝えます
        /// </summary>
        public void NotifyOfPayrollDataClosing()
        {
            Logger.Instance.Debug("enter");

            // Guarded against re-entry, so if a guarded action is already running this call does
            // nothing at all, including not releasing the data access mutex.
            this.ExecuteWithoutRecursive(() =>
                {
                    Logger.Instance.Debug("[start]");

                    // アクセスオーソリの終了
                    DataAccessMutex.EndMutex();

                    // When the channel is down but a process was started, the process cannot be
                    // asked to close, so it is killed asynchronously if still running and the
                    // method returns without notifying.
                    if (IsTwoWayConnectionEstablished() == false && _nenchoProcess != null)
                    {
                        if (_nenchoProcess.HasExited == false)
                        {
                            Logger.Instance.Debug("[!_nenchoProcess.HasExited][before kill]");
                            // 年調プロセスをkill
                            Action act = () =>
                            {
                                _nenchoProcess.Kill();
                            };
                            act.BeginInvoke(null, null);
                            Logger.Instance.Debug("[!_nenchoProcess.HasExited][after kill]");
                        }
                        Logger.Instance.Debug("[end][!IsTwoWayConnectionEstablished() && _nenchoProcess != null]");

                        return;
                    }

                    Logger.Instance.Debug("[after if (!IsTwoWayConnectionEstablished() && _nenchoProcess != null)]");

                    // データベースを閉じる処理
                    _isNenchoModuleVisible = false;
                    // Reached when the connection is up, and also whenever no process handle
                    // exists, whatever the connection state; the visibility flag is cleared before
                    // the process is told.
                    _nenchoServiceChanelController.NotifyOfPayrollDataClosing();

                    Logger.Instance.Debug("[end]");
                }
            );

            Logger.Instance.Debug("exit");
        }

        private void ExecuteWithoutRecursive(Action act)
        {
            Logger.Instance.Debug("enter");

            //再入防止
            lock (reentrantLocker)
            {
                // The flag is tested and set inside one lock, so of two concurrent callers only
                // the first runs its action; the second returns at once, as does a nested call
                // made from inside the action.
                if (isReEntrant)
                {
                    //再入なのでそのまま抜ける。
                    Logger.Instance.Debug("ReEntrant");
                    return;
                }
                isReEntrant = true;
            }

            try
            {
                //外部にあずける
                act();
            }
            finally
            {
                // Cleared in finally, so an action that throws does not leave the guard set and
                // block every later call.
                lock (reentrantLocker)
                {
                    isReEntrant = false;
                }
            }

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// Static, so this guard is shared by every NenchoFacade instance in the process, not just
        /// this one.
        /// </summary>
        private static bool IsProcessingOpenSpecificView = false;
        private static object SyncRootIsProcessingOpenSpecificView = new object();

        public void OpenSpecificView(long lEmpId, NenchoViewKind view)
        {
            Logger.Instance.Debug("enter");

            // Cheap unlocked pre-check; it returns before the try block, so the finally below does
            // not run on this path.
            if (IsProcessingOpenSpecificView)
            {
                Logger.Instance.Debug("[end][IsProcessingOpenSpecificView == true]");
                return;
            }

            try
            {
                // 初回の接続確立確認をするまでは他のスレッドから流れてきたときは飛ばす
                lock (SyncRootIsProcessingOpenSpecificView)
                {
                    if (IsProcessingOpenSpecificView)
                    {
                        Logger.Instance.Debug("[end][IsProcessingOpenSpecificView == true]");
                        return;
                    }
                    else
                    {
                        Logger.Instance.Debug("[IsProcessingOpenSpecificView == false]");
                        IsProcessingOpenSpecificView = true;
                    }
                }

                // Waits, pumping messages every 10 ms, for as long as the channel reports not
                // established.
                Logger.Instance.Debug("DoEvents loop entering");

                // 接続確認
                while (!_nenchoServiceChanelController.IsEstablished())
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }

                Logger.Instance.Debug("DoEvents loop exited");

                Logger.Instance.Debug(string.Format("[start][{0}]", view.ToString()));

                // Marked visible before the view request is actually sent or handled.
                _isNenchoModuleVisible = true;

                // The view is requested twice. The first request is sent without waiting, then
                // IsNaviFrameLoaded is polled until it reports true, and the same request is sent
                // again once the frame reports loaded.
                bool flag = false;

                //1回目
                callerDelegate.BeginInvoke(() =>
                {
                    // BeginInvoke returns at once, so polling for the frame starts while this
                    // first request may still be in flight.
                    _nenchoServiceChanelController.OpenSpecificView(lEmpId, view);
                }
                , null, null);

                //年調フレームがロードされているか - ロードされるまで待つ
                while (flag == false)
                {
                    //ここでロードされるまで待つ
                    flag = IsNaviFrameLoaded();
                }

                //2回目
                callerDelegate.BeginInvoke(() =>
                {
                    // Also fire-and-forget; the method can finish before the process handles this
                    // request.
                    _nenchoServiceChanelController.OpenSpecificView(lEmpId, view);
                }
                , null, null);
            }
            finally
            {
                lock (SyncRootIsProcessingOpenSpecificView)
                {
                    // Cleared in finally so an exception while waiting or sending does not leave
                    // later calls returning early.
                    IsProcessingOpenSpecificView = false;
                }
                Logger.Instance.Debug("exit");
            }
        }

        // 年調ナビを開く
        public void OpenNenchoNavi()
        {
            // 年調ナビフレームを開く
            try
            {
                Logger.Instance.Debug("enter");
                // Each Open method in this group calls OpenSpecificView with employee ID 0 and its
                // own view kind; any exception is caught and discarded, so callers see neither
                // success nor failure.
                this.OpenSpecificView(0, NenchoViewKind.NenchoNavi);
                Logger.Instance.Debug("exit");
            }
            catch (System.Exception ex)
            {

            }
        }

        // 年調ナビから開く画面を指定
        public void OpenNenchoNavi_NenchoJunbi()
        {
            // 年末調整準備アイコン
            try
            {
                Logger.Instance.Debug("enter");
                this.OpenSpecificView(0, NenchoViewKind.NenchoNavi_NenchoJunbi);
                Logger.Instance.Debug("exit");
            }
            catch (System.Exception ex)
            {

            }
        }
        public void OpenNenchoNavi_NendoKoshin()
        {
            // 年度更新アイコン
            try
            {
                Logger.Instance.Debug("enter");
                this.OpenSpecificView(0, NenchoViewKind.NenchoNavi_NendoKoshin);
                Logger.Instance.Debug("exit");
            }
            catch (System.Exception ex)
            {

            }
        }
        public void OpenNenchoNavi_ConfirmFusen()
        {
            // 年間サマリ
            try
            {
                Logger.Instance.Debug("enter");
                this.OpenSpecificView(0, NenchoViewKind.NenchoNavi_ConfirmFusen);
                Logger.Instance.Debug("exit");
            }
            catch (System.Exception ex)
            {

            }
        }

        public void OpenTaishokuNavi()
        {
            // 退職ナビ
            try
            {
                Logger.Instance.Debug("enter");
                // Same pattern as the navigation openers above, with the retirement view kind.
                this.OpenSpecificView(0, NenchoViewKind.TaishokuNavi); // 退職ナビ
                Logger.Instance.Debug("exit");
            }
            catch (System.Exception ex)
            {

            }
        }

        #region マイナンバー一括印刷
        /// <summary>
        /// マイナンバー一括印刷 帳票印刷画面を開く
        /// </summary>
        /// <param name="mainWindowHandle">メインウィンドウハンドル</param>
        /// <param name="empIds">印刷対象の社員ID一覧</param>
        /// <param name="allEmployeeNum">奉行Vの社員全員の人数</param>
        public void OpenMynumberIchiranPrint(long mainWindowHandle, int[] empIds, int allEmployeeNum)
        {
            // 本現場のファサードからマイナンバー一覧印刷を開く関数をDynamic呼び出し
            // 権限チェックは呼び出し元が行うこと
            try
            {
                // Exceptions from the print call are caught and discarded, so the caller cannot
                // tell whether the print screen opened.
                MynumberIchiranPrintFacade.CallMynumberIchiranPrintFunction(_kyuyoWPFPrintService, mainWindowHandle, empIds, allEmployeeNum);
            }
            catch (System.Exception ex)
            {
                // 特に何もしない
            }
        }
        #endregion

        /// <summary>
        /// 年調ナビゲーションを最初に開く
        /// </summary>
        public void SetNenchoNavi()
        {
            Logger.Instance.Debug("enter");

            // Unlike the Open methods, the Set methods only tell the host which view to show
            // first, with employee ID 0; nothing is sent to the channel.
            _kyuyoHostController.SetInitialShinkokushoView(0, NenchoViewKind.NenchoNavi); // 年調ナビフレームを開く

            Logger.Instance.Debug("exit");
        }

        public void SetNenchoNavi_NendoKoshin()
        {
            Logger.Instance.Debug("enter");

            _kyuyoHostController.SetInitialShinkokushoView(0, NenchoViewKind.NenchoNavi_NendoKoshin); // 年度更新アイコン

            Logger.Instance.Debug("exit");
        }

        public void SetNenchoNavi_ConfirmFusen()
        {
            Logger.Instance.Debug("enter");

            _kyuyoHostController.SetInitialShinkokushoView(0, NenchoViewKind.NenchoNavi_ConfirmFusen); // 年間サマリ

            Logger.Instance.Debug("exit");
        }

        public void SetTaishokuNavi()
        {
            Logger.Instance.Debug("enter");

            _kyuyoHostController.SetInitialShinkokushoView(0, NenchoViewKind.TaishokuNavi);   // 退職ナビ

            Logger.Instance.Debug("exit");
        }

        public void SetShowSystemFusenWarning()
        {
            Logger.Instance.Debug("enter");
            
            // 年調プロセスにシステム付箋警告の必要性を伝えます
            callerDelegate.BeginInvoke(() =>
                {
                    // Sent asynchronously without the connection check that
                    // NotifyOfPayrollDataChanging makes.
                    _nenchoServiceChanelController.SetShowSystemFusenWarning(true);
                }
            , null, null);

            Logger.Instance.Debug("exit");
        }

        public bool IsNaviFrameLoaded()
        {
            Func<bool> func = () => {
                return _nenchoServiceChanelController.IsNaviFrameLoaded();
            };

            // The channel query runs on a thread-pool thread while this thread pumps messages
            // every 10 ms until the query completes; EndInvoke then returns its result or rethrows
            // its exception.
            var acResult = func.BeginInvoke(null, null);

            //戻り値
            var result = false;

            while (acResult.IsCompleted != true)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }

            result = func.EndInvoke(acResult);

            return result;
        }

        /// <summary>
        /// 年度を指定してデータベース上のデータにアクセスする直前に呼び出すことで
        /// 続行していいのかどうかを決定する
        /// </summary>
        /// <param name="checkNendo">対象とする年度</param>
        public bool NendoCheck(short action, short yearDisplayCulture, long checkNendo)
        {
            Logger.Instance.Debug("enter");

            try
            {
                // For action 1, a year the module accepts continues without a dialog. Otherwise
                // the warning dialog is shown, and only an explicit false stops; a dialog closed
                // without a result (null) still continues.
                if (action == 1)
                {
                    // 年調可能な年度であるか、
                    // 警告ダイアログで中止が選ばれなかったなら続行する
                    if (IsValidNenchoNendo(checkNendo) == true || IsContinueToInputShinkokusho(action, checkNendo, yearDisplayCulture) != false)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                //退職
                if (checkNendo >= _nenchoModule.GetPrimaryTargetYear())
                {
                    // For other actions the dialog appears only for years at or after the primary
                    // year. With a primary year of 2023, 2022 passes silently while 2023 or 2024
                    // asks, and again only an explicit false stops.
                    if (IsContinueToInputShinkokusho(action, checkNendo, yearDisplayCulture) == false)
                    {
                        return false;
                    }
                }

                return true;
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        /// <summary>
        /// わざわざ開いていただいてありがとうございます！ダイアログを開く
        /// </summary>
        /// <param name="currentNenchoNendo"></param>
        /// <param name="yearDisplayCulture"></param>
        /// <returns></returns>
        public bool ShowNextYearDialog(long currentNenchoNendo, short yearDisplayCulture)
        {
            //年調年度告知
            var dialog = new NextYearGuidanceDialog();
            // A yearDisplayCulture of 0 selects Western-calendar display; every other value
            // selects Japanese-era display.
            var display = yearDisplayCulture == 0 ? SR.日付の表示形式区分.西暦 : SR.日付の表示形式区分.和暦;
            var model = new NextYearGuidanceViewModel(currentNenchoNendo, display, this);
            dialog.SetModel(model);

            //親ウィンドウ設定
            SetParentWindow(dialog, GetMainWindowHandle());

            // A dialog closed without a result counts as false.
            return dialog.ShowDialog().GetValueOrDefault() ? true : false;
        }

        /// <summary>
        /// 現状年調可能な年度かどうかを指定年度から判定します
        /// </summary>
        /// <param name="currentNenchoNendo">判定する年度</param>
        private bool IsValidNenchoNendo(long currentNenchoNendo)
        {
            Logger.Instance.Debug("enter");
            try
            {
                // Decided entirely by the module; with NenchoModule only its single primary year
                // is accepted.
                return _nenchoModule.CanHandle(currentNenchoNendo);
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        /// <summary>
        /// 警告文言を表示して更に年調ナビを開くのかどうかをヒアリングする。
        /// </summary>
        /// <param name="currentNenchoNendo"></param>
        /// <returns></returns>
        private bool? IsContinueToInputShinkokusho(short action, long currentNenchoNendo, short yearDisplayCulture)
        {
            Logger.Instance.Debug("enter");
            try
            {
                var display = yearDisplayCulture == 0 ? SR.日付の表示形式区分.西暦 : SR.日付の表示形式区分.和暦;
                // The dialog receives the action, the module's primary year and the checked year.
                // Its nullable result is returned unchanged so NendoCheck can tell a close without
                // a choice (null) from a refusal (false).
                var dialog = new NenchoNendoWarningDialog(action, _nenchoModule.GetPrimaryTargetYear(), currentNenchoNendo, display);

                //親ウィンドウ設定
                SetParentWindow(dialog, GetMainWindowHandle());
                dialog.HelpId = _nenchoModule.GetHelpId();

                return dialog.ShowDialog();
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }


        }

        /// <summary>
        /// 年調が開いているかどうかを返す
        /// </summary>
        /// <returns></returns>
        public bool IsNenchoModuleVisible()
        {
            Logger.Instance.Debug("enter");
            try
            {
                // Reflects only this facade's bookkeeping (set in OpenSpecificView, cleared by the
                // close paths); the process is not queried.
                return _isNenchoModuleVisible;
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        /// <summary>
        /// EXEのメインウィンドウハンドルを取得
        /// </summary>
        /// <returns></returns>
        protected IntPtr GetMainWindowHandle()
        {
            // Returns IntPtr.Zero when the current process has no main window.
            return Process.GetCurrentProcess().MainWindowHandle;
        }

        /// <summary>
        /// 親ウィンドウを設定
        /// </summary>
        /// <param name="targetWindow">親ウィンドウを設定したいウィンドウ</param>
        /// <param name="mainWindowHandle">親ウィンドウのハンドル</param>
        public static void SetParentWindow(Window targetWindow, IntPtr mainWindowHandle)
        {
            try
            {
                // Assigning Owner through WindowInteropHelper ties the WPF dialog to a native
                // window handle; if that fails the exception is swallowed and the dialog opens
                // without an owner.
                WindowInteropHelper interopHelper = new WindowInteropHelper(targetWindow);
                interopHelper.Owner = mainWindowHandle;
            }
            catch
            {
                // ウィンドウのオーナーを設定できません。
            }
        }
    }
}
