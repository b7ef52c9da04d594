/*
 * Carries the payroll main side's notices and requests over WCF and turns them into work on the
 * WPF UI thread of the nencho screens. The notices cover data changes and data closing, and the
 * requests ask for a screen to be opened. DispatcherHelper decides whether an action runs directly
 * or is queued to the application dispatcher, so NenchoService reloads models, publishes events
 * and handles windows through it. Data-change notices are gathered in a lock-guarded list that
 * OpenSpecificView also reads, so while a batch is pending a screen request only brings the main
 * window forward. ServiceState gates the work: a closing notice marks the service unavailable and
 * ends the channel, and the next screen request marks it available again and reloads the models
 * before the main frame is shown. NenchoHostController only hands the service to its
 * HostController base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Interop;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon.PresenterArgs;
using System.Windows.Threading;

namespace Obtato.Kyuyo.Nencho.BizService.Communication
{
    /// <summary>
    /// Routes actions to the dispatcher of Application.Current when the caller is on another
    /// thread. With no application or no dispatcher, it treats the caller as having access.
    /// </summary>
    public static class DispatcherHelper
    {
        /// <summary>
        /// Runs the action synchronously. Off the UI thread it goes through Dispatcher.Invoke,
        /// which waits until the UI thread has run it; on that thread, or with no dispatcher, it
        /// runs inline on the calling thread.
        /// </summary>
        public static void Invoke(Action action)
        {
            Dispatcher dispatchObject = null;
            if (CheckAccess(out dispatchObject) == false)
            {
                dispatchObject.Invoke(action, null);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Same as the two-argument overload, using DispatcherPriority.Normal.
        /// </summary>
        public static void BeginInvoke(Action action)
        {
            DispatcherHelper.BeginInvoke(action
                 , DispatcherPriority.Normal);
        }

        /// <summary>
        /// Starts the action without waiting. Off the UI thread it is queued on the dispatcher at
        /// the given priority. On the UI thread, or with no dispatcher, it goes through the
        /// delegate's own BeginInvoke, so it runs asynchronously outside the dispatcher queue and
        /// the priority is not used.
        /// </summary>
        public static void BeginInvoke(Action action, DispatcherPriority priority)
        {
            Dispatcher dispatchObject = null;
            if (CheckAccess(out dispatchObject) == false)
            {

                dispatchObject.BeginInvoke(action, priority, (object[])null);
            }
            else
            {
                action.BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// Returns true when the calling thread may touch the UI directly, and hands back the
        /// dispatcher for callers to queue to when it returns false. When Application.Current or
        /// its dispatcher is null, dispatcher is set to null and true is returned, so the false
        /// branches in the callers always have a dispatcher to use.
        /// </summary>
        private static bool CheckAccess(out Dispatcher dispatcher)
        {
            Application app = Application.Current;
            if (app != null)
            {
                dispatcher = app.Dispatcher;
                if (dispatcher != null)
                {

                    return dispatcher.CheckAccess();
                }
            }
            dispatcher = null;
            return true;
        }
    }

    /// <summary>
    /// Single means one NenchoService instance serves every call, so _updateKindList and
    /// _syncObject are shared by all of them. UseSynchronizationContext=false lets WCF run
    /// operations on its own threads rather than the UI thread, which is why each entry point goes
    /// through DispatcherHelper. IncludeExceptionDetailInFaults sends exception details back to the
    /// caller in faults.
    /// </summary>
    [ServiceBehavior(
	                    InstanceContextMode=InstanceContextMode.Single,
	                    UseSynchronizationContext=false,
						IncludeExceptionDetailInFaults=true
                    )]
    public class NenchoService : INenchoService
    {
        /// <summary>
        /// Channel to the payroll side. In this class it is only terminated, when the payroll data
        /// is closing.
        /// </summary>
        private KyuyoChannelController _serviceChanel;
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// Models are resolved from the container at each use rather than held in fields, so each
        /// call gets whatever instance the container's registrations supply.
        /// </summary>
        private IUnityContainer _container;
        
        //ターミナルアダプターから年調開始時のメイン画面の取得に使用する。
        public Window MainWindow { get; set; }

        //データ更新中、データ変更通知時の排他制御用オブジェクト
        private object _syncObject = new object();
        //データ変更通知があった更新種別一覧。同時に複数の年調画面を開いていると、
        //別プロセスの別の更新種別が通知される可能性があるため、更新種別は「一覧」にする。
        //同時に通知が来た時点でこのリストに更新種別が入るので、ここが空でない時は新たなDBの更新が起こっても
        //都度メインスレッドで画面の見直しをせず、
        //リスト内の全ての変更通知を処理した後に初めてメインスレッドで画面の見直しをする。
        private List<UpdateKind> _updateKindList = new List<UpdateKind>();
        
        /// <summary>
        /// Dependencies are passed in by the caller. MainWindow is not set here and must be
        /// assigned before any method that activates windows or compares against it runs.
        /// </summary>
        public NenchoService(KyuyoChannelController serviceChanel
                            , IEventAggregator eventAggregator
                            , IUnityContainer container)
        {
            Logger.Instance.Debug("enter");

            this._serviceChanel = serviceChanel;
            this._eventAggregator = eventAggregator;
            this._container = container;
            //ナビフレーム初期化状態の初期化
            IsNaviFrameInitialized = false; 

            Logger.Instance.Debug("exit");
        }


        /// <summary>
        /// Only initialised to false in the constructor; IsNaviFrameLoaded reports whatever value
        /// other code has set since.
        /// </summary>
        public bool IsNaviFrameInitialized { get; set; }         

        public bool IsNaviFrameLoaded()
        {

            return IsNaviFrameInitialized;
 
        }   
        
        
        /// <summary>
        /// 給与メインからのデータ変更通知を受け、
        /// NotifyOfPayrollDataChangingAsynkをメインスレッドで非同期に実行する。
        /// </summary>
        /// <param name="updateKind"></param>
        public void NotifyOfPayrollDataChanging(UpdateKind updateKind)
        {
            Logger.Instance.Debug("enter");

            // Notices that arrive while the service is unavailable, such as after a closing notice
            // and before the next screen request, are dropped rather than kept for later.
            if (ServiceState.IsServiceAvailable == false)
            {
                return;
            }

            //メインスレッドで実行
            DispatcherHelper.BeginInvoke(() =>
            {
                // Each notice is queued on its own at Normal priority; duplicates are merged later
                // inside the handler through _updateKindList.
                NotifyOfPayrollDataChangingAsynk(updateKind);
            });
            
            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 年調メインウィンドウ以外の子ウィンドウ全てを閉じる。
        /// </summary>
        private void CloseAllWindowExceptMain()
        {
            // Windows are copied into a separate list, each inserted at the front, so they close
            // in the reverse of the order Application.Current.Windows lists them. MainWindow is
            // skipped by reference comparison.
            List<Window> windows = new List<Window>();
            
            //ウィンドウ一覧を取得（ここではアプリケーションのWindow一覧）
            foreach (Window w in Application.Current.Windows)
            {
                windows.Insert(0, w);
            }

            foreach (Window w in windows)
            {
                if (w != this.MainWindow)
                {

                    //WindowのCloseを実行する。
                    w.Close();

                }
            }
        }

        /// <summary>
        /// アプリケーションのWindow数が1つより大きければ
        /// 年調メイン画面以外の子ウィンドウが存在する。
        /// </summary>
        /// <returns>子ウィンドウが存在すればTrue</returns>
        private bool HasChildWindow()
        {
            // Counts every window of the application, so any window besides the main one makes
            // this true, not only its children.
            if (Application.Current.Windows.Count > 1)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 給与メインから通知された変更種別を元に年調の各画面の見直し処理を行う。
        /// </summary>
        /// <param name="obj"></param>
        private void NotifyOfPayrollDataChangingAsynk(object obj)
        {
            Logger.Instance.Debug("enter");

            try
            {
                // The object parameter is cast back here; a value that is not an UpdateKind throws
                // and is handled by the catch below.
                UpdateKind updateKind = (UpdateKind)obj;
                bool isTop = false;

                //変更通知があった事をリストに登録し、増え始めたばかりなら先頭。
                //ここが一連の画面更新のスタートを意味するので、
                //マスターデータ更新中であることのウインドウを表示する。
                lock (_syncObject)
                {
                    // The first notice of a batch is the one that adds to an empty list and so
                    // sees a count of 1. Later notices that arrive while the list is non-empty are
                    // only recorded, leaving their kinds for the first caller's snapshot.
                    _updateKindList.Add(updateKind);

                    isTop = _updateKindList.Count() == 1;
                }
                // Only the top caller shows the updating message, takes the snapshot and reloads.
                // Once the list is cleared, the next notice starts a new batch.
                if (isTop)
                {
                    //マスターデータ更新中であることのウインドウを表示。
                    ShowUpdatingMessage();

                    // Snapshot and clear happen under one lock, after the message is shown, so
                    // kinds added during ShowUpdatingMessage are included. For example,
                    // EmployeeModified, EmployeeModified and DepartmentModified collected together
                    // become [EmployeeModified, DepartmentModified], so each reload and event runs
                    // once.
                    UpdateKind[] updateKindArray;
                    lock (_syncObject)
                    {

                        //個々の処理に入る前にリストを整理。
                        //同じ更新種が複数ある事による更新処理の繰り返しを防ぐ目的
                        updateKindArray = _updateKindList.Distinct().ToArray();

                        // Clearing here brings the count back to zero before the reloads below, so
                        // OpenSpecificView no longer treats an update as pending while they run.
                        _updateKindList.Clear();
                    }

                    // Employee models are reloaded once per batch, whatever kinds it holds, and
                    // before any DataModifiedEvent is published, so subscribers of every kind read
                    // refreshed employees.
                    _container.Resolve<IEmployeeModelManager>().Load();

                    foreach (UpdateKind kind in updateKindArray)
                    {
                        // Each case maps one UpdateKind to one DataKind. Some cases first reload
                        // the matching parts of CommonMasterModel so subscribers see the new data,
                        // and a kind with no case is ignored.
                        switch (kind)
                        {
                            case UpdateKind.EmployeeModified:
                                {
                                    //社員情報更新を通知する。
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.Employee));
                                }
                                break;
                            // Closing-date group information is reloaded before subscribers are
                            // told.
                            case UpdateKind.PaymentCloseDateModified:
                                {
                                    //支払締情報更新を通知する。
                                    this._container.Resolve<CommonMasterModel>().LoadSimeGroupInfo();
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.PaymentCloseDate));
                                }
                                break;
                            case UpdateKind.LocalGovernmentModified:
                                {
                                    //自治体情報更新を通知する。
                                    this._container.Resolve<CommonMasterModel>().LoadShinkokushoCommonMasterContainerData();
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.LocalGovernment));
                                }
                                break;
                            // Department data is reloaded in both CommonMasterModel and the
                            // department model manager before the event is published.
                            case UpdateKind.DepartmentModified:
                                {
                                    //所属情報更新を通知する。
                                    this._container.Resolve<CommonMasterModel>().LoadDepartment();

                                    this._container.Resolve<IDepartmentModelManager>().Load();
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.Department));
                                }
                                break;
                            case UpdateKind.DependentsModified:
                                {
                                    //扶養情報更新を通知する。
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.Dependants));
                                }
                                break;
                            // Reloads four parts of CommonMasterModel, including both budget
                            // account sets that a FinanceModified notice also reloads.
                            case UpdateKind.CompanyInfoModified:
                                {
                                    //会社情報更新を通知する。
                                    this._container.Resolve<CommonMasterModel>().LoadCompanyInfo();
                                    this._container.Resolve<CommonMasterModel>().LoadBudgetAccountInfo();
                                    this._container.Resolve<CommonMasterModel>().LoadResidentTaxBudgetAccountInfo();
                                    this._container.Resolve<CommonMasterModel>().LoadCompanyMyNumberInfo();
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.CompanyInfo));
                                }
                                break;
                            case UpdateKind.NenchoInfoModified:
                                {
                                    //年調情報更新を通知する。
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.NenchoInfo));
                                }
                                break;
                            case UpdateKind.PaymentRuleModified:
                                {
                                    //支払ルール情報更新を通知する。
                                    this._container.Resolve<CommonMasterModel>().LoadPaymentRule();
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.PaymentRule));
                                }
                                break;
                            // Reloads the same two account sets as the company-information case,
                            // but publishes DataKind.Finance.
                            case UpdateKind.FinanceModified:
                                {
                                    //金融機関情報更新を通知する。
                                    this._container.Resolve<CommonMasterModel>().LoadBudgetAccountInfo();
                                    this._container.Resolve<CommonMasterModel>().LoadResidentTaxBudgetAccountInfo();
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.Finance));
                                }
                                break;
                            case UpdateKind.SocInsModified:
                                {
                                    //社保情報更新を通知する。
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.SocIns));
                                }
                                break;
                            case UpdateKind.LaborInsModified:
                                {
                                    //雇用保険情報更新を通知する。
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.LaborIns));
                                }
                                break;
                            case UpdateKind.PaytableModified:
                                {
                                    //級表情報更新を通知する。
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.Paytable));
                                }
                                break;
                            case UpdateKind.PayvacationModified:
                                {
                                    //特別休暇情報更新を通知する。
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.Payvacation));
                                }
                                break;
                            case UpdateKind.PayitemModified:
                                {
                                    //手当情報更新を通知する。
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.Payitem));
                                }
                                break;
                            case UpdateKind.WorkdayModified:
                                {
                                    //勤怠情報更新を通知する。
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.Workday));
                                }
                                break;
                            case UpdateKind.UnitpriceModified:
                                {
                                    //非課税限度額情報更新を通知する。
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.Unitprice));
                                }
                                break;
                            case UpdateKind.ProgressModified:
                                {
                                    //経過情報更新を通知する。
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.Progress));
                                }
                                break;
                            case UpdateKind.MynumberModified:
                                {
                                    //個人番号情報更新を通知する。
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.Mynumber));
                                }
                                break;
                            case UpdateKind.UserModified:
                                {
                                    //利用者更新を通知する 
                                    this._eventAggregator.GetEvent<DataModifiedEvent>()
                                            .Publish(new DataModifiedEventArgs(DataKind.User));
                                }
                                break;
                        }
                    }
                }

                Logger.Instance.Debug("exit");
            }
            catch (Exception ex)
            {

                // The error is logged, then passed through the application dispatcher at Send
                // priority to ThrowMainThreadException. That method logs it again and throws it,
                // so the failure is not swallowed here.
                Logger.Instance.Error(ex.Message, ex);
                //メインスレッドで実行
                System.Windows.Application.Current.Dispatcher
                                    .Invoke(DispatcherPriority.Send,
                                            (DispatcherOperationCallback)ThrowMainThreadException,
                                            ex);

            }
        }

        /// <summary>
        /// マスターデータ更新中であることを表示する。
        /// </summary>
        private void ShowUpdatingMessage()
        {
            // When other windows are open, the message is shown through MessageUtil.MSG017 and
            // those windows are closed. Otherwise MasterDataUpdatingEvent is published for its
            // subscribers to react.
            if (HasChildWindow())
            {
                MessageUtil.MSG017();

                //子ウィンドウがある場合は閉じる。
                CloseAllWindowExceptMain();
            }
            else
            {
                //ＭＳＧ０１７表示
                _eventAggregator.GetEvent<MasterDataUpdatingEvent>()
                                      .Publish(0);
            }
            // Passing false makes the main window call Activate itself in this process, instead of
            // asking the payroll side through the channel.
            ActivateNenchoWindow(false);
        }

        /// <summary>
        /// 例外をログに出力し、メインスレッド上で再スローする。
        /// </summary>
        /// <param name="ex">Ex</param>
        /// <returns>プロシージャの処理結果</returns>
        private object ThrowMainThreadException(object ex)
        {
            // Called through the dispatcher with the exception as its argument. No value is ever
            // returned, because every path ends in the throw.
            Exception exception = ex as Exception;
            Logger.Instance.Error(exception.Message, exception);
            throw (Exception)ex;
        }
        
        /// <summary>
        /// 給与本体のデータクローズ通知を処理する。
        /// </summary>
        public void NotifyOfPayrollDataClosing()
        {
            // When called off the UI thread, this is queued at Send priority, so it runs ahead of
            // pending Normal work such as data-change notices queued earlier.
            DispatcherHelper.BeginInvoke(() =>
            {   
                // Order matters. Marking the service unavailable first makes later data-change
                // notices return early; the channel is then terminated, and subscribers of
                // PayrollDataClosingEvent reset their views.
                Logger.Instance.Info("給与本体データクローズ通知");
                //サービス利用不可のフラグを変更。
                ServiceState.BeUnavailable();
                Logger.Instance.Info("サービス利用不可に変更");
                
                //チャネルを閉じます。
                _serviceChanel.Terminate();
                Logger.Instance.Info("チャンネル終了");
                
                //給与メイン側から通知があった場合は年調取込開始を購読しているビューの初期化をする。
                //取込開始要求も同様。なので年調の画面が閉じられる。
                this._eventAggregator.GetEvent<PayrollDataClosingEvent>()
                        .Publish(0);

            }
            ,DispatcherPriority.Send);

        }

        /// <summary>
        /// 指定された年調画面を開く。
        /// データ変更通知の処理中であればメインウィンドウをアクティブにするだけとする。
        /// </summary>
        /// <param name="empID">従業員のID</param>
        /// <param name="viewKind">開く画面の種類</param>
        public void OpenSpecificView(long empID, NenchoViewKind viewKind)
        {
            // The count is read under the lock because this runs on a WCF thread while the
            // dispatcher may be adding to or clearing the list.
            int updatingCount = 0;
            lock (_syncObject)
            {
                updatingCount = _updateKindList.Count;
            }
            // While a batch of data-change notices is pending, nothing is queued. The main window
            // is only brought forward, and the requested screen is not opened.
            if (updatingCount >= 1)
            {
                ActivateMainWindow();
                return;
            }

            Logger.Instance.Debug("enter");

            // Employee id and view kind travel together in an object array, unpacked by position
            // in OpenSpecificViewAsync.
            object[] args = new object[] { empID, viewKind };
            //メインスレッドで実行
            DispatcherHelper.BeginInvoke(() =>
            {
                OpenSpecificViewAsync(args);
            });

            Logger.Instance.Debug("exit");
        }
        
        /// <summary>
        /// OpenSpecificView（指定された年調画面を開く）を表示スレッドで非同期に処理する。
        /// （カウンタパーティからのリクエストは別スレッド上なので年調のメインスレッドで処理させる）
        /// 同時に呼び出されない（仕様で担保）ので排他しません。
        /// </summary>
        /// <param name="obj"></param>
        private void OpenSpecificViewAsync(object obj)
        {

            // Two timers start together. The first ends once the main frame is shown; the second
            // ends at the very end of the method.
            PerformanceLogger.StartTime("年調メイン初期表示");
            PerformanceLogger.StartTime("年調メイン全表示");

            Logger.Instance.Info("OpenSpecificViewAsync(画面を開く処理)【開始】");

            //画面を開くためのデータ
            //PresenterArgへ渡すためのデータ取得をここでする。
            object[] args = (object[])obj;
            long empId = (long)args[0];
            NenchoViewKind viewKind = (NenchoViewKind)args[1];

            // Steps run in this order: close the other windows, load models if the service was
            // unavailable, show and activate the main frame, close an open shinkokusho view if
            // there is one, then publish OpenSpecificViewEvent for subscribers to open the
            // requested screen.
            try
            {
                //子ウィンドウはすべて消す。
                if (HasChildWindow())
                {
                    CloseAllWindowExceptMain();
                }
                
                //モデルのロード
                LoadModel(viewKind);

                //年調メイン画面が見える様にする。
                ShowStartingNenchoMain(viewKind);

                PerformanceLogger.EndTime("年調メイン初期表示");

                if (ViewUtil.IsShinkokushoView() == true)
                {
                    this._eventAggregator.GetEvent<ShinkokushoClosingEvent>()
                            .Publish(0);
                }
                this._eventAggregator.GetEvent<OpenSpecificViewEvent>()
                        .Publish(new OpenSpecificViewEventArg { EmpId = empId, ViewKind = viewKind });

            }
            catch (Exception ex)
            {
                // ThrowMainThreadException logs and rethrows the error. When it throws, the end
                // log and the second timer below are not reached.
                System.Windows.Application.Current.Dispatcher
                                  .Invoke(DispatcherPriority.Send,
                                          (DispatcherOperationCallback)ThrowMainThreadException,
                                          ex);
            }

            Logger.Instance.Info("OpenSpecificViewAsync(画面を開く処理)【終了】");

            PerformanceLogger.EndTime("年調メイン全表示");

        }

        /// <summary>
        /// 年調メイン画面を表示し、年調ウィンドウをアクティブにする。
        /// </summary>
        private void ShowStartingNenchoMain(NenchoViewKind viewKind)
        {
            // The frame and employee modules are told to initialise before the two view-change
            // events. Both events target NenchoMainFrameView, one with a string from ViewNames and
            // one with 0.
            this._eventAggregator.GetEvent<NenchoMainFrameModuleInitializingEvent>()
                .Publish(0);

            this._eventAggregator.GetEvent<EmployeeModuleInitializingEvent>()
                .Publish(0);

            this._eventAggregator.GetEvent<ChangeViewEvent<string>>()
                .Publish(new ChangeViewEventArg<string>
                {
                    ViewName = "NenchoMainFrameView",
                    PresenterArg =  ViewNames.GetViewNameString("NenchoMainFrameView")

                });

            ChangeViewEventArg<int> changeViewEventPbj = new ChangeViewEventArg<int>
            {
                ViewName = "NenchoMainFrameView",
                PresenterArg = 0

            };


            this._eventAggregator.GetEvent<ChangeViewEvent<int>>()
                .Publish(changeViewEventPbj);


            // Activation is requested from the payroll side over the channel, because
            // ActivateMainWindow passes true to ActivateNenchoWindow.
            ActivateMainWindow();
            
        }
        
        /// <summary>
        /// コモンマスターモデルと従業員モデルのロードをまとめて実施する。
        /// </summary>
        private void LoadModel(NenchoViewKind nenchoViewKind)
        {
            Logger.Instance.Debug("enter");
            // Models are loaded only when the service was unavailable, as after a closing notice.
            // Otherwise the models already loaded are reused and no load events are published.
            if (ServiceState.IsServiceAvailable == false)
            {
                //サービス利用可のフラグを変更。
                ServiceState.BeAvailable();
                Logger.Instance.Info("サービス利用可に変更");
                
                //コモンマスターモデルのロードをする。
                Logger.Instance.Info("モデルロード【開始】");
                CommonMasterModel model = this._container.Resolve<CommonMasterModel>();
                model.Load();
                // NenchoViewKind is set after Load and before CommonMasterModelInitializedEvent is
                // published, so subscribers receive the model with the requested view kind.
                model.NenchoViewKind = nenchoViewKind;

                this._eventAggregator.GetEvent<CommonMasterModelInitializedEvent>()
                .Publish(model);

                //年調実行のタイミングで年調の所属モデルのロードをする。
                this._container.Resolve<IDepartmentModelManager>().Load();
                
                // 年調起動時にEmployeeModelのロードを行う必要がある為
                this._container.Resolve<IEmployeeModelManager>().Load();

                // ラベルフィルタモデルのロードをする。
                this._container.Resolve<LabelFilterModelCollection>().Load();
                Logger.Instance.Info("モデルロード【終了】");
            }
            
            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 申告書画面群を表示する。
        /// </summary>
        /// <param name="empId">表示する従業員のID</param>
        /// <param name="viewName">
        /// 各区の申告書ツールバーの下の申告書を初期表示するビュー名</param>
        private void ShowShinkokushoViews(long empId, string viewName)
        {

            Logger.Instance.Debug("enter");

            // The current employee is looked up by id, while the toolbar also receives the whole
            // list from the default selector.
            IEmployeeModelManager models = this._container.Resolve<IEmployeeModelManager>();
            
            //バインディングによる描画に必要なビューモデルをプレゼンターを介し、それぞれのビューのプロパティにセットする。            
            ShinkokushoToolBarPresenterArg arg = new ShinkokushoToolBarPresenterArg
                                    {
                                      CurrentEmployeeModel = models.Find(empId),
                                      EmployeeModelArray = models.GetEmployeeModelsByDefaultSelector().ToArray(),
                                      ShinkokushoReportViewName= viewName
                                      
                                    };
            ActivateMainWindow();

            // Views are shown in order: the shinkokusho container first, then the named report
            // view for the current employee, then the toolbar carrying the employee list.
            ViewUtil.ShowView<int>("ShinkokushoView"
                                    , 0
                                    , _eventAggregator);

            ViewUtil.ShowView<EmployeeModel>(viewName
                                    , arg.CurrentEmployeeModel
                                    , _eventAggregator);
            //申告書ツールバーを任意の親ビューに表示する。
            ViewUtil.ShowView<ShinkokushoToolBarPresenterArg>("ShinkokushoToolBarView"
                                    , arg
                                    , _eventAggregator);

            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 年調明細一覧を表示する。
        /// </summary>
        private void ShowIchiranViews()
        {

            Logger.Instance.Debug("enter");

            IEnumerable<EmployeeModel> employeeModels = this._container.Resolve<IEmployeeModelManager>().GetEmployeeModelsByDefaultSelector();

            //従業員が存在しなければポータル画面に遷移させる。
            if (employeeModels.Count() == 0)
            {
                // With no employees from the default selector, the portal view is shown instead,
                // and the method returns before any toolbar argument is built.
                ViewUtil.ShowView<int>("PortalView"
                    , 0
                    , _eventAggregator);

                ActivateMainWindow();

                return;
            }
            
            //バインディングによる描画に必要なビューモデルをプレゼンターを介し、それぞれのビューのプロパティにセットする。            
            ShinkokushoToolBarPresenterArg arg = new ShinkokushoToolBarPresenterArg
            {
                CurrentEmployeeModel = 
                            employeeModels.ElementAt(0),
                EmployeeModelArray = employeeModels.ToArray(),
                ShinkokushoReportViewName = "NenchoMeisaiIchiranView"
            };
                        
            // The first employee from the selector becomes the current one. The detail list view
            // is then shown in the same three-step order as in ShowShinkokushoViews.
            ActivateMainWindow();

            ViewUtil.ShowView<int>("ShinkokushoView"
                                    , 0
                                    , _eventAggregator);
                                    
            ViewUtil.ShowView<EmployeeModel>("NenchoMeisaiIchiranView"
                                    , arg.CurrentEmployeeModel
                                    , _eventAggregator);

            //申告書ツールバーを任意の親ビューに表示する。
            ViewUtil.ShowView<ShinkokushoToolBarPresenterArg>("ShinkokushoToolBarView"
                                    , arg
                                    , _eventAggregator);

            Logger.Instance.Debug("exit");
        }

        /// <summary> 	
        /// 年調メインウィンドウをアクティブにする
        /// </summary>
        private void ActivateMainWindow()
        {
            // Passes false, so a hidden main window is shown as well as activated.
            this.ActivateMainWindow(false);
        }

        private void ActivateMainWindow(bool isClosing)
        {
            Logger.Instance.Debug("enter");
            //ウィンドウの表示制御はメインスレッドから
            DispatcherHelper.Invoke(() =>
            {
                // Runs synchronously on the UI thread. It restores a minimized window, shows a
                // hidden one unless isClosing is set, then asks the payroll side to activate it.
                if (this.MainWindow.WindowState == WindowState.Minimized)
                {
                    this.MainWindow.WindowState = WindowState.Normal;
                }

                // メインウィンドウが表示されていない場合は表示する
                if (!this.MainWindow.IsVisible && !isClosing)
                {
                    this.MainWindow.Show();
                }

                this.ActivateNenchoWindow(true);
            });
            Logger.Instance.Debug("exit");
        }

        /// <summary>
        /// 年調ウィンドウをアクティブにします。
        /// </summary>
        /// <param name="usesFromOtherProcess">True：画面要求のあったプロセス上で処理する</param>
        private void ActivateNenchoWindow(bool usesFromOtherProcess = true)
        {
            // With true, the handle of MainWindow is sent over the channel so the payroll process
            // activates it, but only when the controller resolves and the window is visible. With
            // false, Window.Activate is called directly in this process.
            if (usesFromOtherProcess)
            {
                KyuyoChannelController kyuyoChannelController = this._container.Resolve<KyuyoChannelController>();
                if (kyuyoChannelController != null && this.MainWindow.IsVisible == true)
                {
                    //年調ウィンドウをアクティブにする。
                    WindowInteropHelper nenchoWindowInteropHelper = new WindowInteropHelper(this.MainWindow);
                    kyuyoChannelController.Channel.ActivateNenchoModule(nenchoWindowInteropHelper.Handle);
                }
            }
            else
            {
                this.MainWindow.Activate();
            }
        }

        /// <summary>
        /// 年調モジュールキャッシュフラグの設定
        /// </summary>
        /// <param name="isShowSystemFusenWarning">年調モジュールキャッシュのサービスが利用を続けることが出来る場合True、
        /// クライアント側で給与システム付箋を警告表示する場合はFalseを渡してください。</param>
        public void SetShowSystemFusenWarning(bool isShowSystemFusenWarning)
        {
            // サービス利用不可の場合のみモデルをロードする。
            if (ServiceState.IsServiceAvailable == false)
            {
                // サービス利用可のフラグを変更。
                ServiceState.BeAvailable();

                // コモンマスターモデル、および従業員モデルのロードをする。
                this._container.Resolve<CommonMasterModel>().Load();
                // These loads run while the service is briefly marked available, and the flag is
                // set back to unavailable right after. The next OpenSpecificView therefore still
                // finds the service unavailable, and LoadModel loads everything again, departments
                // included.
                this._container.Resolve<IEmployeeModelManager>().Load();
                this._container.Resolve<LabelFilterModelCollection>().Load();
                ServiceState.BeUnavailable();
            }
        }
    }
            
    /// <summary>
    /// 年調モジュールキャッシュのサービス処理状態を制御するクラス
    /// </summary>
    public class NenchoHostController : HostController<INenchoService>
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="service">サービスインスタンス</param>
        public NenchoHostController(INenchoService service)
            : base(service)
        {
        }

    }
}
