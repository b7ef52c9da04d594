/*
 * Runs one round of the journal-import workflow. It builds account and department lists from a
 * COM-backed manager and hands them, with an options object, to an external module. It then reads
 * the data files the module returns and, after a backup dialog, matches and saves the journal
 * entries while a progress dialog runs on its own STA thread. Execute drives the whole sequence,
 * and InitSmartManager creates the _smartManager field that the option builder, the import step
 * and the module call all read; the field is recreated after each backup and after any backup
 * failure. CallSmartOperation may renew the company token through UpdateJigyoshoToken and call the
 * module again. Results of repeated runs are merged into a static pool, and Execute's finally
 * block releases the manager, clears the caches and deletes the returned files on every exit path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.SmartRelation.DataDef;
using System.Globalization;
using System.Threading;
using System.Windows;
using Obtato.Kaikei.SmartRelation.Biz;
using Obtato.Kaikei.SmartRelation.UI;
using log4net;
using Obtato.Kaikei.Common.UI.DummyWindow;
using Obtato.Kaikei.SmartRelation.Utility;
using System.Runtime.InteropServices;
using Obtato.Kaikei.SmartRelation.Interop;
using Obtato.Kaikei.Common.Utility;
using System.IO;
using System.Windows.Interop;
using Obtato.Kaikei.SmartRelation.UI.Utility;
using Obtato.CommonApp.CCProxy;
using Microsoft.Win32;
using System.Runtime.Serialization;
using Message = Obtato.Kaikei.SmartRelation.Resources.Message;

namespace Obtato.Kaikei.SmartRelation
{
    /// <summary>
    /// An instance keeps _smartManager between its private methods during one Execute call;
    /// ApplicationPointer is passed to the backup calls and ParentHandle owns every dialog and is
    /// forced to the foreground before each one is shown.
    /// </summary>
    public class SmartRelationWorkflow
    {
        /// <summary>
        /// アプリケーションポインタ
        /// </summary>
        public nint ApplicationPointer { get; set; }

        /// <summary>
        /// 親(メインフレーム、開始画面)ハンドル
        /// </summary>
        public nint ParentHandle { get; set; }

        /// <summary>
        /// スマートオブジェクトマネージャ
        /// </summary>
        private ISmartManager _smartManager;

        /// <summary>
        /// 固定勘定管理クラス
        /// </summary>
        private KoteiKanjoManager _koteiKanjoManager;

        /// <summary>
        /// ダイアログ表示タイミング調整用に変更可能とした。
        /// エラーダイアログ、処理完了のタイミングに使用。
        /// 100msec前後が推奨値
        /// 
        /// ダイアログを開いて、直ぐに閉じた場合、ダイアログの境界線が非アクティブの状態で残されてプログラムが先に進んでしまう。
        /// そのため、処理終了、ダイアログ表示の直前にスリープを入れる事で回避させます。
        /// </summary>
        private int DelayDialog { get; set; }

        /// <summary>
        /// Reads the optional per-user delay once; a missing key gives 0, which turns every
        /// DelayDialog sleep in this class into a no-op, and any exception while reading (including
        /// a stored value that does not unbox to int) is swallowed and leaves the delay at 0.
        /// </summary>
        public SmartRelationWorkflow()
        {
            try
            {
                var subKey = Registry.CurrentUser.OpenSubKey(@"Software\Obtato\Kaikei\SmartRelationDebug");
                // With a stored value of 100, each DelayDialog check below sleeps 100 ms before
                // the next dialog is opened or after one is closed.
                DelayDialog = subKey is null ? 0 : (int)subKey.GetValue("DelayDialog", 0);
            }
            catch { }
        }

        /// <summary>
        /// マッチング、仕訳取込ワークフローを実行する
        /// </summary>
        /// <param name="needRerun">ワークフロー実行後に再処理を必要とするかどうかのフラグ</param>
        /// <returns>処理が正常に終了したかどうかのフラグ</returns>
        public bool Execute(SmartRelationMode smartMode, SmartSettingMode settingMode, SmartPageId pageId,
            bool isFirstExecute,
            bool needToSendBumonList,
            out bool needRerun)
        {
            // Execute returns true only after entries were imported and the completion dialog was
            // shown; cancellation and the error paths reset needRerun to false, while the early
            // returns for no files or no entries keep the value taken from the module result.
            needRerun = false;

            if (isFirstExecute)
            {
                // The pool is static, so a first execution must drop whatever an earlier run left
                // in it before anything else happens.
                _torikomiResultPool = null;
            }

            // Every path added here is deleted in the finally block, whether the run returns
            // early, succeeds or throws.
            List<string> temporaryFilePathList = new List<string>();
            ShiwakeRelationDataContract recieveData = null;
            BackupModel backupModel = null;
            // backupChanged becomes true once the backup dialog is accepted; only from that point
            // does the general catch show the error dialog in addition to HandleError's message
            // box.
            bool backupChanged = false;
            try
            {
                // 勘定科目リストを作成
                InitSmartManager();
                _koteiKanjoManager = new KoteiKanjoManager();
                KamokuCache.Instance.Resync(_smartManager, KamokuCache.KamokuResyncTarget.Latest, false);
                KamokuListDataContract kamokuList = KamokuList.Create(_smartManager, _koteiKanjoManager);

                // 初回開始時かつ最終仕訳取込日時が未登録かどうか
                bool isInitialStartup = isFirstExecute && kamokuList.LastTorikomiDate == null;

                // 部署リストを作成
                BumonListDataContract bumonList = BumonList.Create(_smartManager, needToSendBumonList);

                // 設定モード以外ではワークフロー開始処理
                if (settingMode != SmartSettingMode.SSM_Settei &&
                    new SmartStartup().Execute(ParentHandle, isInitialStartup).Result.ResultType != ResultType.Success)
                {
                    // Outside settings mode a startup result other than Success ends the run here;
                    // isInitialStartup is true only on a first execution that has no recorded last
                    // import date.
                    return false;
                }

                // モジュール通信前情報入力
                SmartOperationOption option = CreateSmartOperationOption(smartMode, settingMode, pageId);

                // アプリケーション引渡し
                SmartOperationResult result = CallSmartOperation(
                    kamokuList,
                    option,
                    bumonList);
                // CallSmartOperation has already retried on a token error, so any non-success
                // result that reaches this point ends the run.
                if (result.Result.ResultType != ResultType.Success)
                {
                    return false;
                }
                // ChangeDSGuid means the token was already renewed inside CallSmartOperation, so
                // nothing is imported on this pass.
                if (result.Result.ResultType == ResultType.Success && result.ChangeDSGuid)
                {
                    // 事業所トークンを更新したのでそのまま終了
                    return false;
                }

                // モジュールから引渡し
                int smartDataPathListLength = result.SmartDataPathList != null ? result.SmartDataPathList.Length : 0;
                // Example: a reported count of 2 with a null path list gives a length of 0, the
                // counts differ, and MSG999 is thrown and then shown by HandleError in the general
                // catch.
                if (result.SmartDataPathNum != smartDataPathListLength)
                {
                    //件数に差がある場合はエラー
                    throw new BizException(ErrMsgID.MSG999);
                }

                // needRerun is taken here, before the zero-file check, so the returns at the
                // no-file and no-entry checks pass the module's rerun request back to the caller.
                needRerun = result.Rerun;

                if (smartDataPathListLength == 0)
                {
                    return false;
                }

                // 受け取ったパスを後で削除
                temporaryFilePathList.AddRange(result.SmartDataPathList);

                // 受け取ったファイルを読み込んでデータコントラクトへ変換
                try
                {
                    // A SerializationException is logged with its message before being turned into
                    // MSG999, while other parse failures become MSG999 without a log line here;
                    // HandleError later logs the BizException itself.
                    recieveData = ShiwakeRelationDataContract.FromFiles(result.SmartDataPathList);
                }
                catch (SerializationException se)
                {
                    Log.Error("仕訳連携データ不正:" + se.Message);
                    throw new BizException(ErrMsgID.MSG999);
                }
                catch
                {
                    throw new BizException(ErrMsgID.MSG999);
                }



                // 受け取ったファイルが存在しても
                // その中の件数が0件だった場合、何もせずに処理を終了してモジュールへ戻る。
                if (recieveData.Result == null || recieveData.Result.DealingArray.Count == 0)
                {
                    return false;
                }

                // CCモジュールの後の仕訳取込時、ダイアログの表示がゼミでは瞬間的に消えて表示されなくなる現象のためのスリープ
                if (DelayDialog > 0)
                {
                    // The delay runs before the backup dialog is opened.
                    Thread.Sleep(DelayDialog);
                }

                bool needToSendBumon;
                TorikomiResult torikomiResult;
                // The loop shows the backup dialog again only when the backup fails with one of
                // the two handled codes and the user chooses Yes; a successful import breaks out,
                // and cancelling the dialog returns.
                while (true)
                {
                    // バックアップ
                    BackupViewModel backupViewModel = new BackupViewModel();
                    SmartRelationDialog dlg = new SmartRelationDialog(ParentHandle);
                    dlg.Loaded += BringToTopMost1;
                    dlg.ContentRendered += BringToTopMost2;
                    dlg.DataContext = backupViewModel;
                    bool? dialogResult = dlg.ShowDialog();
                    // A null DialogResult, from a dialog closed without setting a result, is
                    // treated the same as an explicit cancel.
                    if (dialogResult.HasValue == false || dialogResult == false)
                    {
                        needRerun = false;
                        return false;
                    }
                    backupModel = backupViewModel.BackupModel;
                    backupChanged = true;

                    // 部署リスト送信済みかどうか
                    needToSendBumon = bumonList.BumonArray != null;

                    try
                    {
                        torikomiResult = Torikomi(recieveData, backupModel, needToSendBumon);
                        break;
                    }
                    catch (BackupException be)
                    {
                        // The manager is recreated before any retry or rethrow so that the next
                        // Torikomi attempt does not work on the manager the failed backup left
                        // behind.
                        InitSmartManager();

                        // The HRESULT is read from the inner COMException; only the two codes
                        // compared below, both of which Torikomi rethrows, offer the user a retry.
                        uint hr = (uint)(be.InnerException as COMException).ErrorCode;
                        if (hr == 0x80030005)
                        {
                            // バックアップファイルがすでに存在する（アクセス禁止）
                            if (MessageBox.Show("同名のバックアップファイルが存在します。"
                                              + "\n書き込み禁止に設定されているため、上書きできません。"
                                              + "\nバックアップの保存場所やファイル名を確認しますか？"
                                              + "\n\nバックアップの設定を確認する場合は［はい］を、"
                                              + "取り込みを中断する場合は［いいえ］をクリックしてください。"
                                              + "\nバックアップせずに仕訳の取り込みを行う場合は［はい］をクリックして、"
                                              + "\n［現在の事業所データをバックアップする］のチェックを外してください。",
                                MessageBoxManager.Caption,
                                MessageBoxButton.YesNo,
                                MessageBoxImage.Warning,
                                MessageBoxResult.Yes) == MessageBoxResult.Yes)
                            {
                                // Yes reopens the backup dialog on the next loop pass, where the
                                // location or file name can be changed or the backup checkbox
                                // cleared.
                                continue;
                            }

                            // No lets the exception reach the general catch, which skips
                            // HandleError for BackupException but still shows the error dialog
                            // because backupChanged is already true.
                            throw;
                        }
                        else if (hr == 0x80030070)
                        {
                            // バックアップファイルのドライブ容量不足
                            if (MessageBox.Show("バックアップ先の空き容量が不足しているため、バックアップできません。"
                                              + "\nバックアップの保存場所やファイル名を確認しますか？"
                                              + "\n\nバックアップの設定を確認する場合は［はい］を、"
                                              + "取り込みを中断する場合は［いいえ］をクリックしてください。"
                                              + "\nバックアップせずに仕訳の取り込みを行う場合は［はい］をクリックして、"
                                              + "\n［現在の事業所データをバックアップする］のチェックを外してください。",
                                MessageBoxManager.Caption,
                                MessageBoxButton.YesNo,
                                MessageBoxImage.Warning,
                                MessageBoxResult.Yes) == MessageBoxResult.Yes)
                            {
                                continue;
                            }

                            throw;
                        }

                        // その他のエラー通知
                        throw;
                    }
                }
                // The pool is static, so its value carries across instances and calls. A first
                // execution, or a later one with nothing pooled yet, replaces it; other executions
                // merge their results into it.
                if (isFirstExecute || _torikomiResultPool == null)
                {
                    _torikomiResultPool = torikomiResult;
                }
                else
                {
                    // ログの格納は最後のログファイル
                    if (string.IsNullOrEmpty(torikomiResult.LogFileName) == false)
                    {
                        // Example: a pooled run with log A and no unknown entries, merged with
                        // this run's log B and unknown entries, leaves log B and HasFumeiShiwake
                        // true; an empty log name from this run keeps A, and the flags only ever
                        // turn on.
                        _torikomiResultPool.LogFileName = torikomiResult.LogFileName;
                    }
                    // 不明ファイルは最後の「不明あり」
                    _torikomiResultPool.HasFumeiShiwake |= torikomiResult.HasFumeiShiwake;
                    // 付箋は最後の「エラー付箋あり」
                    _torikomiResultPool.HasErrorFusen |= torikomiResult.HasErrorFusen;
                }

                // CCモジュールの後の仕訳取込時、ダイアログの表示がゼミでは瞬間的に消えて表示されなくなる現象のためのスリープ
                if (DelayDialog > 0)
                {
                    Thread.Sleep(DelayDialog);
                }

                // 処理完了ダイアログ表示
                CompleteViewModel vm = new CompleteViewModel();
                SmartRelationDialog dlg2 = new SmartRelationDialog(ParentHandle);
                // While a rerun is pending, the dialog reports only this run; otherwise it reports
                // the pool accumulated since the first execution.
                TorikomiResult torikomiResult2 = needRerun ? torikomiResult : _torikomiResultPool;
                // The log heading adds the department wording only when the department list was
                // sent and department matching ran.
                string logHead = needToSendBumon
                                    ? Message.Message.Message_Log_Kamoku +
                                      Message.Message.Message_Log_Bumon
                                    : Message.Message.Message_Log_Kamoku;
                // Without a log file name, no log line appears, so a run without a log file shows
                // no log line in the dialog.
                string logResult = string.IsNullOrEmpty(torikomiResult2.LogFileName)
                                    ? string.Empty
                                    : String.Format(Message.Message.Message_Log,
                                        logHead,
                                        torikomiResult2.LogFileName);
                string fumeiResult = torikomiResult2.HasFumeiShiwake
                                    ? Message.Message.Message_Fumei
                                    : string.Empty;
                dlg2.Loaded += BringToTopMost1;
                dlg2.ContentRendered += BringToTopMost2;
                dlg2.DataContext = vm;
                vm.CompleteMessage = Message.Message.Message_Complete;
                vm.FumeiZeiKubunMessage = fumeiResult;
                vm.AddKamokuMessage = logResult;
                // The sticky-note message is shown only when an error note was recorded, and it is
                // collapsed otherwise.
                vm.FusenMessageVisibility = torikomiResult2.HasErrorFusen
                                                ? Visibility.Visible
                                                : Visibility.Collapsed;
                vm.RerunMessage = needRerun ? Message.Message.Message_Rerun : string.Empty;
                // The completion dialog's result is not read; true is returned however the dialog
                // is closed.
                dlg2.ShowDialog();

                return true;
            }
            catch (InvalidHojoException ive)
            {
                // CCモジュールの後の仕訳取込時、ダイアログの表示がゼミでは瞬間的に消えて表示されなくなる現象のためのスリープ
                if (DelayDialog > 0)
                {
                    Thread.Sleep(DelayDialog);
                }

                // An invalid sub-account stops the run with a dialog listing the sub-accounts
                // carried by the exception; HandleError is not called on this path, so nothing is
                // logged here.
                HojoErrorViewModel vm = new HojoErrorViewModel(ive.Hojos);
                vm.SmartMode = smartMode;
                SmartRelationDialog dlg = new SmartRelationDialog(ParentHandle);
                dlg.Loaded += BringToTopMost1;
                dlg.ContentRendered += BringToTopMost2;
                dlg.DataContext = vm;
                dlg.ShowDialog();

                needRerun = false;

                return false;
            }
            catch (Exception ex)
            {
                // BackupException skips HandleError; the retry loop and Torikomi show their own
                // message boxes before they rethrow it.
                if (ex is BackupException == false)
                {
                    HandleError(ex);
                }

                // Failures before the backup dialog was accepted get only HandleError's message
                // box, while later ones also get the error dialog for the current mode.
                if (backupChanged)
                {
                    // CCモジュールの後の仕訳取込時、ダイアログの表示がゼミでは瞬間的に消えて表示されなくなる現象のためのスリープ
                    if (DelayDialog > 0)
                    {
                        Thread.Sleep(DelayDialog);
                    }

                    ErrorViewModel vm = new ErrorViewModel();
                    vm.SmartMode = smartMode;
                    SmartRelationDialog dlg = new SmartRelationDialog(ParentHandle);
                    dlg.Loaded += BringToTopMost1;
                    dlg.ContentRendered += BringToTopMost2;
                    dlg.DataContext = vm;
                    dlg.ShowDialog();
                }

                needRerun = false;

                return false;
            }
            finally
            {
                // メモリリーク防止
                try
                {
                    // This block runs on every exit, including the early returns, so the COM
                    // manager, the caches and the data files never outlive one Execute call.
                    if (_smartManager != null)
                    {
                        ComUtil.Release(_smartManager);
                    }
                }
                catch { }

                // 用済んだキャッシュはクリア
                try
                {
                    // Both caches are cleared so that the next Execute rebuilds them from the
                    // resync instead of reusing entries from this run.
                    KamokuCache.Clear();
                    BumonCache.Clear();
                }
                catch { }

                // 個人情報（漏洩すると怖い情報）である仕訳情報ファイルを削除
                foreach (string temporaryFilePath in temporaryFilePathList)
                {
                    try
                    {
                        // Each file gets its own try, so a failed delete does not stop the
                        // deletion of the remaining files.
                        System.IO.File.Delete(temporaryFilePath);
                    }
                    catch { }
                }
            }
        }

        #region private method

        /// <summary>
        /// モジュール通信構造体作成
        /// </summary>
        private SmartOperationOption CreateSmartOperationOption(
            SmartRelationMode smartMode,
            SmartSettingMode settingMode,
            SmartPageId pageId)
        {
            // The restriction flag decides whether ban_dealing_max_date carries the restriction
            // date as a yyyy-MM-dd string or stays null.
            bool shiwakeInputRestricted = ComUtil.GetValue<bool>(
                _smartManager.IsShiwakeInputRestricted);

            // The en-US culture keeps the Gregorian calendar, so the date strings built with this
            // culture use Gregorian years regardless of the machine's culture.
            var shDtFmt = new System.Globalization.CultureInfo("en-US", true);
            var lDtFmt = new System.Globalization.CultureInfo("ja-JP", true);
            // With JapaneseCalendar set, "gg" yields the era name and "yy" the year within the
            // era, so year_label is the Gregorian year followed by the era name and era year in
            // parentheses and the fiscal-year suffix.
            lDtFmt.DateTimeFormat.Calendar = new JapaneseCalendar();
            string masterDateFormatEN = "yyyy-MM-dd";
            string masterNameYearFormat = "yyyy";
            string masterNameDateFormat = "（ggyy）年度";

            #region オプション情報構築1

            SmartOperationOption _option = new SmartOperationOption()
            {
                smart_mode = (int)smartMode,
                setting_mode = (int)settingMode,
                page_id = (int)pageId,
                ban_dealing_max_date = (shiwakeInputRestricted)
                                            ? ComUtil.GetValue<DateTime>
                                                (_smartManager.GetShiwakeRestrictDate).ToString(
                                                    masterDateFormatEN, shDtFmt)
                                            : null,
                year_array = null
            };

            #endregion


            #region オプション情報構築2

            // 年度情報を追加
            if (_option.smart_mode == (int)SmartRelationMode.SRMode_Setting)
            {
                // The fiscal-year list is sent only in the mode where the trading range is set
                // (desktop); the browser mode leaves year_array null.
                _option.year_array = new List<SmartOperationOptionYear>();
                // There is one entry for each index from 0 to nendoCount - 1; a count of 0 leaves
                // an empty but non-null list.
                int nendoCount = ComUtil.GetValue<int>(_smartManager.GetNendoCount);
                for (int nendoIndex = 0;
                        nendoIndex < nendoCount;
                        nendoIndex++)
                {
                    DateTime dt1 = ComUtil.GetValue<int, DateTime>(
                        _smartManager.GetBOPByIndex, nendoIndex);
                    DateTime dt2 = ComUtil.GetValue<int, DateTime>(
                        _smartManager.GetEOPByIndex, nendoIndex);
                    DateTime dtHyojiNendo = ComUtil.GetValue<int, DateTime>(
                        _smartManager.GetHyojiNendo, nendoIndex);
                    bool currentNendo = ComUtil.GetValue<int, bool>(
                        _smartManager.IsCurrentNendo, nendoIndex);

                    _option.year_array.Add(
                        new SmartOperationOptionYear()
                        {
                            beginning_date = dt1.ToString(masterDateFormatEN, shDtFmt),
                            settlement_date = dt2.ToString(masterDateFormatEN, shDtFmt),
                            year_label =
                                dtHyojiNendo.ToString(masterNameYearFormat, shDtFmt) +
                                dtHyojiNendo.ToString(masterNameDateFormat, lDtFmt),
                            working_year_flag = currentNendo,
                        });
                }
            }

            #endregion

            return _option;
        }

        /// <summary>
        /// スマートオブジェクトマネージャの初期化
        /// </summary>
        private void InitSmartManager()
        {
            // Any previous manager is released and dropped before a new one is created; the new
            // manager is usable only after Initialize.
            if (_smartManager != null)
            {
                ComUtil.Release(_smartManager);
                _smartManager = null;
            }
            _smartManager = KmSmartBiz.CreateSmartManager();
            _smartManager.Initialize();
        }

        /// <summary>
        /// 事業所トークンの更新
        /// </summary>
        private void UpdateJigyoshoToken(UpdateJigyoshoTokenTrigger trigger)
        {
            // temporaryPath is read after the try block for the completion message; if the backup
            // throws, the exception leaves this method before that dialog is reached.
            FileInfo temporaryPath = null;

            // CCモジュールの後の仕訳取込時、ダイアログの表示がゼミでは瞬間的に消えて表示されなくなる現象のためのスリープ
            if (DelayDialog > 0)
            {
                Thread.Sleep(DelayDialog);
            }

            SmartRelationDialog dlg = null;
            try
            {
                using (DummyWindowManager dummyManager = new DummyWindowManager(ParentHandle))
                {
                    // The progress dialog runs modally on its own STA thread so that this thread
                    // can keep working; the lambda assigns dlg from that thread.
                    Thread thread = new Thread(
                                            () =>
                                            {
                                                ProgressViewModel vm = new ProgressViewModel();
                                                dlg = new SmartRelationDialog(ParentHandle);
                                                dlg.Loaded += BringToTopMost1;
                                                dlg.ContentRendered += BringToTopMost2;
                                                dlg.DataContext = vm;
                                                vm.ProgressMessage = Message.Message.Message_Backup;
                                                dlg.ShowDialog();
                                            });
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    // Polls every 10 ms, activating the dialog through its dispatcher, until it
                    // exists and is active, so the progress display is up before the backup
                    // starts.
                    while (dlg == null ||
                           dlg.Dispatcher.Invoke((Func<bool>)(() => dlg.IsActive == false)))
                    {
                        if (dlg != null)
                        {
                            dlg.Dispatcher.Invoke((Func<bool>)dlg.Activate);
                        }
                        Thread.Sleep(10);
                    }

                    // The data is backed up to an automatic path chosen by the trigger before the
                    // token changes; the completion message reports this path.
                    BackupModel backupModel = new BackupModel();
                    temporaryPath = backupModel.GetAutoBackupPath(trigger);
                    backupModel.Backup(ApplicationPointer, temporaryPath);


                    // The manager is recreated after the backup and before the current GUID is
                    // read and the new token is written.
                    InitSmartManager();


                    // Old and new GUIDs are logged in braces format so the change can be traced.
                    var tokenBefore = ComUtil.GetValue<Guid>(_smartManager.GetKaishaGUID);
                    var tokenNew = Guid.NewGuid();
                    _smartManager.RenewJigyoshoToken(tokenNew);
                    Log.Info(string.Format("事業所トークン変更 変更前:{0} 変更後:{1}",
                                           tokenBefore.ToString("B"),
                                           tokenNew.ToString("B")));
                }
            }
            finally
            {
                if (dlg != null)
                {
                    // Setting DialogResult on the dialog's own dispatcher ends ShowDialog on the
                    // worker thread; doing it in finally closes the progress dialog even when the
                    // backup or token update throws.
                    dlg.Dispatcher.Invoke(() => dlg.DialogResult = false);
                }
            }

            // ダイアログを閉じる前のクローズを制御できないので掃除する時間をwaitする
            {
                // The delay gives the closing progress dialog time to clear before the completion
                // dialog opens.
                if (DelayDialog > 0)
                {
                    Thread.Sleep(DelayDialog);
                }
            }

            CompleteViewModel vm2 = new CompleteViewModel();
            SmartRelationDialog dlg2 = new SmartRelationDialog(ParentHandle);
            dlg2.Loaded += BringToTopMost1;
            dlg2.ContentRendered += BringToTopMost2;
            dlg2.DataContext = vm2;
            vm2.CompleteMessage = Message.Message.Message_CompleteRenumbering;
            // The message carries the full path of the backup taken before the token renewal.
            vm2.AdditionalMessage = string.Format("初期化前の事業所データを次のファイルにバックアップしました。{0}「{1}」",
                                                  Environment.NewLine,
                                                  temporaryPath.FullName);
            dlg2.ShowDialog();
        }

        /// <summary>
        /// 取込作業
        /// </summary>
        /// <returns>ログファイル名、不明仕訳の有無</returns>
        private TorikomiResult Torikomi(ShiwakeRelationDataContract shiwakeData, BackupModel backupModel, bool wasBumonListSent)
        {
            // vm and dlg are assigned on the worker thread and are touched only through
            // dlg.Dispatcher once the wait loop below has seen the dialog active.
            ProgressViewModel vm = null;
            SmartRelationDialog dlg = null;
            try
            {
                // CCモジュールの後の仕訳取込時、ダイアログの表示がゼミでは瞬間的に消えて表示されなくなる現象のためのスリープ
                if (DelayDialog > 0)
                {
                    Thread.Sleep(DelayDialog);
                }

                // 頑張ります中表示
                using (new DummyWindowManager(ParentHandle))
                {
                    Thread thread = new Thread(
                                        () =>
                                        {
                                            vm = new ProgressViewModel();
                                            dlg = new SmartRelationDialog(ParentHandle);
                                            dlg.Loaded += BringToTopMost1;
                                            dlg.ContentRendered += BringToTopMost2;
                                            dlg.DataContext = vm;
                                            dlg.ShowDialog();
                                        });
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    // Same wait as in UpdateJigyoshoToken: the 10 ms polling continues until the
                    // progress dialog exists and is active.
                    while (dlg == null || dlg.Dispatcher.Invoke((Func<bool>)(() => dlg.IsActive == false)))
                    {
                        if (dlg != null)
                        {
                            dlg.Dispatcher.Invoke((Func<bool>)dlg.Activate);
                        }
                        Thread.Sleep(10);
                    }

                    // バックアップ
                    if (backupModel.ExecBackup.GetValueOrDefault())
                    {
                        dlg.Dispatcher.Invoke(() =>
                        {
                            vm.ProgressMessage = Message.Message.Message_Backup;
                        });

                        try
                        {
                            backupModel.Backup(ApplicationPointer);
                        }
                        catch (BackupException be)
                        {
                            // The two codes handled by Execute's retry loop are rethrown to it;
                            // any other backup failure asks the user through the dialog's
                            // dispatcher so that the message box runs on the dialog's thread.
                            uint hr = (uint)(be.InnerException as COMException).ErrorCode;
                            if (hr == 0x80030005 || // バックアップファイルがすでに存在する（アクセス禁止）
                                hr == 0x80030070)   // バックアップファイルのドライブ容量不足
                            {
                                throw;
                            }

                            // その他のエラーはバックアップだけを諦めて続行するか中断するか確認
                            if (!dlg.Dispatcher.Invoke((Func<bool>)(() =>
                                MessageBox.Show("バックアップ処理に失敗しました。"
                                              + "\nバックアップせずに仕訳の取り込みを行いますか？"
                                              + "\n\nバックアップせずに取り込みを行う場合は［はい］を、"
                                              + "取り込みを中断する場合は［いいえ］をクリックしてください。",
                                MessageBoxManager.Caption,
                                MessageBoxButton.YesNo,
                                MessageBoxImage.Warning,
                                MessageBoxResult.Yes) == MessageBoxResult.Yes)))
                            {
                                // No rethrows and aborts the import; Yes continues without a
                                // backup, and the manager is still recreated below.
                                throw;
                            }
                        }

                        // バックアップで初期化したのだから改めて初期化しておくこと。
                        InitSmartManager();
                    }

                    // マッチング
                    dlg.Dispatcher.Invoke(() =>
                    {
                        vm.ProgressMessage = Message.Message.Message_Matching;
                    });

                    // マッチング事前チェック
                    RecieveDataValidator.Validate(_smartManager, _koteiKanjoManager, shiwakeData);
                    // 科目・補助科目のマッチング
                    var kamokuEngine = new KamkuMatchingEngine();
                    // Account and sub-account matching runs on every import; its
                    // AdditionalKanjoList and AdditionalHojoList go to the save step below.
                    kamokuEngine.Execute(_smartManager, shiwakeData);
                    // 部門・税区分のマッチング
                    var bumonEngine = new BumonMatchingEngine();
                    // Department and tax-category matching runs only when the department list was
                    // sent; otherwise the unexecuted engine is still passed to the log and save
                    // steps.
                    if (wasBumonListSent)
                    {
                        dlg.Dispatcher.Invoke(() =>
                        {
                            vm.ProgressMessage = Message.Message.Message_BumonMatching;
                        });
                        bumonEngine.Execute(_smartManager, shiwakeData);
                    }
                    // マッチングログファイル出力
                    var matchingLog = new MatchingLogFile();
                    // The matching log is written before anything is saved, and its file name is
                    // returned to Execute for the completion dialog.
                    matchingLog.OutputLog(_smartManager, kamokuEngine, bumonEngine);
                    string logFileName = matchingLog.LogFileName;

                    // 仕訳入力
                    var saveManager = new SaveShiwakeManager(_smartManager);
                    // SaveShiwakeManager runs on this thread, so each progress callback marshals
                    // its update onto the dialog's dispatcher.
                    saveManager.SetMessageAct = () =>
                    {
                        dlg.Dispatcher.Invoke(() =>
                        {
                            vm.ProgressMessage = Message.Message.Message_Torikomi;
                        });
                    };
                    saveManager.SetCountVisibilityAct = (visible) =>
                    {
                        dlg.Dispatcher.Invoke(() =>
                        {
                            vm.CountVisible = visible ? Visibility.Visible : Visibility.Collapsed;
                        });
                    };
                    saveManager.SetTotalCountAct = (n) =>
                    {
                        dlg.Dispatcher.Invoke(() =>
                        {
                            vm.TotalCount = n;
                        });
                    };
                    saveManager.NotifyCurrentCountAct = (n) =>
                    {
                        dlg.Dispatcher.Invoke(() =>
                        {
                            vm.CurrentCount = n;
                        });
                    };

                    // 分割していた仕訳を元に戻す
                    List<TorihikiDataContract> torihikiList = new List<TorihikiDataContract>();
                    // Example: entries [A(g1), B(no group), C(g1)] give [A, B]; A is kept, C's
                    // details are appended to A's, and C is skipped because g1 is already present;
                    // the first entry in array order is kept and changed in place.
                    foreach (var dealing in shiwakeData.Result.DealingArray)
                    {
                        // 分割していない場合はそのまま
                        if (string.IsNullOrEmpty(dealing.DealingGroupId))
                        {
                            torihikiList.Add(dealing);
                            continue;
                        }

                        // 同一グループで抽出データの方が古ければ統合済みなのでスルー
                        if (torihikiList.Count(x=>x.DealingGroupId == dealing.DealingGroupId) > 0)
                        {
                            continue;
                        }

                        // 仕訳が分割されていた場合
                        // 同じDealingGroupIdを持つ仕訳明細を再結合する。
                        torihikiList.Add(dealing);
                        var dealingSeries = shiwakeData.Result.DealingArray.Where(x => x.DealingGroupId == dealing.DealingGroupId).ToList();
                        // A group with a single entry has nothing to append.
                        if (dealingSeries.Count() != 1)
                        {
                            // 各々の明細は単独会計であること前提
                            for (int i = 1; i < dealingSeries.Count(); i++)
                            {
                                // Details from later entries of the same group are appended in
                                // array order after the first entry's own details.
                                dealing.DealingDetailArray.AddRange(dealingSeries[i].DealingDetailArray);
                            }
                        }
                    }

                    // この時点でDealingGroupId情報は不要
                    shiwakeData.Result.DealingArray = torihikiList;

                    saveManager.Execute(shiwakeData,
                                        kamokuEngine.AdditionalKanjoList,
                                        kamokuEngine.AdditionalHojoList,
                                        bumonEngine.SmartBumonToKaikeiBumonMap);
                    // Any entry counted as unknown by the save step sets the flag that adds the
                    // unknown-entry message to the completion dialog.
                    bool hasFumeiShiwake = saveManager.FumeiCount > 0;


                    // The result returned here is either stored as the static pool or merged into
                    // it by Execute.
                    return new TorikomiResult() { LogFileName = logFileName, HasFumeiShiwake = hasFumeiShiwake, HasErrorFusen = saveManager.HasErrorFusen };
                }
            }
            finally
            {
                if (dlg != null)
                {
                    // Runs on success and on failure, so the progress dialog is always closed
                    // through its own dispatcher.
                    dlg.Dispatcher.Invoke(() => dlg.DialogResult = false);
                }
            }
        }

        /// <summary>
        /// This type carries the result of one import run and also serves as the type of the static
        /// pool that Execute merges across runs.
        /// </summary>
        private class TorikomiResult
        {
            /// <summary>取込ログファイル名</summary>
            public string LogFileName { get; set; }
            /// <summary>不明ファイルあり</summary>
            public bool HasFumeiShiwake { get; set; }
            /// <summary>エラー付箋あり</summary>
            public bool HasErrorFusen { get; set; }
        }

        /// <summary>
        /// モジュール通信
        /// </summary>
        private SmartOperationResult CallSmartOperation(
            KamokuListDataContract kamokuList,
            SmartOperationOption option,
            BumonListDataContract bumonList)
        {
            // The option is serialized once before the loop; a failure is logged and null is
            // passed to the module instead.
            string smartOpt = null;
            try
            {
                smartOpt = option.ToString();
            }
            catch (Exception ex)
            {
                Log.Error("SmartOperationOption.ToString 失敗", ex);
            }

            SmartOperation smop = new SmartOperation();
            SmartOperationResult result;
            while (true)
            {
                // Both lists are dumped again on each pass, after the token update at the end of
                // the previous pass.
                string kamokuListXML = kamokuList.Dump();
                string bumonListXML = bumonList.Dump();
                result = smop.Execute(ParentHandle,
                                      kamokuListXML,
                                      kamokuList.CompanyToken,
                                      smartOpt,
                                      bumonListXML);

                // The loop continues only for a successful result that reports DSGuidError; each
                // such pass renews the token and calls the module again.
                if (result.Result.ResultType != ResultType.Success ||
                    result.DSGuidError == false)
                {
                    break;
                }

                // 事業所トークンを更新して再実行する
                UpdateJigyoshoToken(UpdateJigyoshoTokenTrigger.DSGuidError);
                // Both lists take the GUID from the manager that UpdateJigyoshoToken recreated, so
                // the next call sends the renewed token.
                kamokuList.CompanyToken = ComUtil.GetValue<Guid>(_smartManager.GetKaishaGUID);
                bumonList.CompanyToken = ComUtil.GetValue<Guid>(_smartManager.GetKaishaGUID);
            }
            // ChangeDSGuid renews the token once with its own trigger after the loop; Execute then
            // returns false when it sees this flag.
            if (result.Result.ResultType == ResultType.Success && result.ChangeDSGuid)
            {
                UpdateJigyoshoToken(UpdateJigyoshoTokenTrigger.ChangeDSGuid);
            }

            return result;
        }

        /// <summary>
        /// エラー情報表示
        /// </summary>
        private void HandleError(Exception ex)
        {
            // The exception is always logged before the message box is shown; DISABLE shows the
            // exception's own text, other BizException IDs show their mapped message, and any
            // other exception shows MSG999.
            Log.Error(ex);
            if (ex is BizException)
            {
                var biz = ex as BizException;
                if (biz.ErrMsgID == ErrMsgID.DISABLE)
                {
                    MessageBoxManager.ShowMessage(biz.Message);
                }
                else
                {
                    MessageBoxManager.ShowMessage(biz.ErrMsgID);
                }
            }
            else
            {
                MessageBoxManager.ShowMessage(ErrMsgID.MSG999);
            }
        }

        /// <summary>
        /// Forces the parent to the foreground before activating the dialog; setting Topmost true
        /// and then false raises the dialog to the top of the z-order without leaving it topmost.
        /// </summary>
        private void BringToTopMost(object sender, EventArgs e)
        {
            var wnd = (sender as Window);
            SetForceForegroundWindow(ParentHandle);
            wnd.Activate();
            wnd.Topmost = true;
            wnd.Topmost = false;
        }

        /// <summary>
        /// The handler detaches itself, so it runs only on the first Loaded of each dialog;
        /// BringToTopMost2 does the same for ContentRendered.
        /// </summary>
        private void BringToTopMost1(object sender, EventArgs e)
        {
            BringToTopMost(sender, e);
            (sender as Window).Loaded -= BringToTopMost1;
        }

        private void BringToTopMost2(object sender, EventArgs e)
        {
            BringToTopMost(sender, e);
            (sender as Window).ContentRendered -= BringToTopMost2;
        }

        /// <summary>
        /// Both thread IDs are needed to decide whether input attachment is required; the process
        /// IDs written into processId are not used.
        /// </summary>
        private void SetForceForegroundWindow(nint targetHandle)
        {
            uint processId = 0;
            uint targetThreadId = User32.GetWindowThreadProcessId(targetHandle, ref processId);
            uint foregroundThreadId = User32.GetWindowThreadProcessId(User32.GetForegroundWindow(), ref processId);
            User32.SetForegroundWindow(targetHandle);
            if (targetThreadId == foregroundThreadId)
            {
                User32.BringWindowToTop(targetHandle);
            }
            else
            {
                // The target thread's input is attached to the foreground thread only for the
                // BringWindowToTop call, and finally always detaches it even if that call throws.
                User32.AttachThreadInput(targetThreadId, foregroundThreadId, true);
                try
                {
                    User32.BringWindowToTop(targetHandle);
                }
                finally
                {
                    User32.AttachThreadInput(targetThreadId, foregroundThreadId, false);
                }
            }
        }
        #endregion

        #region private member
        /// <summary>
        /// The static pool is shared by every instance and call; Execute resets it on a first
        /// execution.
        /// </summary>
        private static TorikomiResult _torikomiResultPool = null;

        /// <summary>
        /// The static logger serves every instance; Execute's parse error path, CallSmartOperation,
        /// UpdateJigyoshoToken and HandleError write to it.
        /// </summary>
        private static readonly ILog Log =
             Obtato.Kaikei.Logger.Logger.GetLogger();

        #endregion
    }
}
