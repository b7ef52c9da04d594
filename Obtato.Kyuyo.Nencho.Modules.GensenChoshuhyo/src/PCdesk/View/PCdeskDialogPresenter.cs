/*
 * Drives a dialog that turns a list of employee models into CSV and attachment files and records
 * each export in a history store through IKyuyoService. Initialize stores the container, view,
 * model and service, reads the output config and builds the employee grid and selection view,
 * whose Prism events then update the detail pane, the output and add-input buttons, and
 * CorrectionDic. OutputCSV runs two checks, asks the user for a folder and puts past export
 * records chosen by CorrectionDic at the front of the model list. It then builds the rows and
 * writes the files and history, and removes those inserted records again at the end.
 * OpenAddDataDialog copies the selected employee's extra data into a dialog model and, on OK,
 * writes it back and saves it through the service.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.PCdeskAddDataDialog;
using Obtato.Kyuyo.Nencho.Dialogs.PCdeskAddDataDialog.Models;
using Obtato.Kyuyo.Nencho.Dialogs.PCdeskOutputSelectDialog;
using Obtato.Kyuyo.Nencho.Dialogs.PCdeskOutputSelectDialog.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Events;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View.ViewParts;



using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View
{
    /// <summary>
    /// PCdeskDialogを制御するPresenter
    /// MVPアーキテクチャでは、本PresenterのことをPresenterと呼称する
    /// </summary>
    public class PCdeskDialogPresenter
    {
        //DI説明：http://msdn.microsoft.com/ja-jp/library/ff921164.aspx

        /// <summary>
        /// Prismで組まれているモジュールのInitialize()で渡されるコンテナ(DI対象、クラス()など)を取り出せるプロパティ。
        /// 
        /// </summary>
        private IUnityContainer UnityContainer = null;

        /// <summary>
        /// Window that the presenter enables and disables, uses as owner for child dialogs and
        /// message boxes, and fills with the detail pane.
        /// </summary>
        private PCdeskDialogView View = null;

        /// <summary>
        /// Service given to Initialize; it is used for the history lookups and the log entry, while
        /// other methods resolve IKyuyoService from the container.
        /// </summary>
        private IKyuyoService _service;

        ////Modelだと思われる
        private PCdeskCSVDetailViewModel CsvDetailViewModel;

        /// <summary>
        /// Its PCdeskEmployeeModels list is the source of all CSV rows; OutputCSV inserts past
        /// export records at its front and later removes every entry whose Sequence is not null.
        /// </summary>
        public PCdeskDialogViewModel Model { get; set; }

        public PCdeskEmployeeGridViewModelCollection GridViewModelCollection { set; get; }

        /// <summary>
        /// Set only through ChangeHenshuCheckBox; when true, OutputCSV requires
        /// CheckPCDeskExportRecord to pass before anything is written.
        /// </summary>
        public bool HenshuCheckBoxCheced { get; set; }

        public PCdeskEmployeeSelectionView SelectionView { get; private set; }

        /// <summary>
        /// Keys are employee ids compared with GetCorrectionTypeKokuzeiEmployeeList; values are
        /// history Sequence numbers that UpdateEmployeeModelSequence matches. CorrectionTargetCheck
        /// needs a key for every such employee, and EmployeeGridStatusChanged removes keys.
        /// </summary>
        public Dictionary<long, long> CorrectionDic { get; set; }

        /// <summary>
        /// Read once in Initialize; a non-empty OutputPath wins in SetupOutputPath, and
        /// WriteSettings stores the folder chosen last.
        /// </summary>
        public PCdeskCsvDataOutputConfig Config { get; set; }

        public bool IsDataReading { get; set; }

        /// <summary>
        /// -1 means no employee has been logged yet; only the last logged id is kept, so showing
        /// the same employee twice in a row logs once.
        /// </summary>
        public long PrevShowLogEntriedEmployeeId { get; set; }
        /// <summary>
        /// Viewが生成された後に、呼ばれる。Presenterを初期化する
        /// Viewの初期表示・制御に関わることは、すべて本クラスの責務。
        /// </summary>
        /// <param name="view"></param>
        public void Initialize(IUnityContainer unityContainer, PCdeskDialogView view, PCdeskDialogViewModel model, IKyuyoService service, bool isNameSortAsc, bool isNameSortDesc)
        {
            // Fields are set before the grid is built, because InitalizeEmployeeViewList resolves
            // through UnityContainer and the event handlers read these fields.
            this.UnityContainer = unityContainer;
            this.View = view;
            this.Model = model;
            this._service = service;
            this.CorrectionDic = new Dictionary<long, long>();
            this.CsvDetailViewModel = null;
            this.HenshuCheckBoxCheced = false;
            this.Config = new PCdeskCsvDataOutputConfig();
            this.Config.Read();
            this.IsDataReading = false;

            this.PrevShowLogEntriedEmployeeId = -1;

            // The add-input button starts disabled; EmployeeSelectedEventHandler turns it on once
            // a grid row is selected.
            this.View.TuikaNyuryokuButtonStatusChange(false);
            InitalizeEmployeeViewList(isNameSortAsc, isNameSortDesc);

            // SelectionView exists only after the call above; output is enabled when at least one
            // employee is not marked as excluded.
            this.View.OutputButtonStatusChange(!this.SelectionView.IsAllNotOutput());
        }

        /// <summary>
        /// //EMPLOYEEのビューリストの初期化。
        /// </summary>
        public void InitalizeEmployeeViewList(bool isNameSortAsc, bool isNameSortDesc)
        {
            //////モデルコレクションは、コンテナから生成してもらう。
            this.GridViewModelCollection = UnityContainer.Resolve<PCdeskEmployeeGridViewModelCollection>();
            // The sort flags are passed on as received, so the grid starts in the caller's name
            // order.
            this.GridViewModelCollection.Initialize(isNameSortAsc, isNameSortDesc);

            //Input用パーツの初期化。
            this.SelectionView = UnityContainer.Resolve<PCdeskEmployeeSelectionView>();

            //ここでイベント監視登録。
            UnityContainer.Resolve<IEventAggregator>().GetEvent<PCdeskEmployeeSelectedEvent>().Unsubscribe(EmployeeSelectedEventHandler);
            // Unsubscribing first means a repeated call does not register the same handler twice,
            // so each event still runs it once.
            UnityContainer.Resolve<IEventAggregator>().GetEvent<PCdeskEmployeeSelectedEvent>().Subscribe(EmployeeSelectedEventHandler);
            UnityContainer.Resolve<IEventAggregator>().GetEvent<PCdeskEmployeeGridStausChangedEvent>().Unsubscribe(EmployeeGridStatusChanged);
            // Same unsubscribe-then-subscribe pairing for the grid status event handled by
            // EmployeeGridStatusChanged.
            UnityContainer.Resolve<IEventAggregator>().GetEvent<PCdeskEmployeeGridStausChangedEvent>().Subscribe(EmployeeGridStatusChanged);
            UnityContainer.Resolve<IEventAggregator>().GetEvent<PCdeskEmployeeOutputFlagChangedEvent>().Subscribe(EmployeeOutputOrNotSelectEventHandler);
        }

        /// <summary>
        /// For each CorrectionDic entry whose key is in the correction employee list, loads that
        /// employee's export history and inserts every record whose Sequence equals the stored
        /// value at index 0, paired with the matching EmployeeModel (or null if no id matches).
        /// </summary>
        private void UpdateEmployeeModelSequence()
        {
            var kyuyoService = UnityContainer.Resolve<global::Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService>();

            // The dictionary is copied into a list only so it can be ordered by key.
            var kvList = new List<KeyValuePair<long, long>>();
            foreach (var kv in this.CorrectionDic)
            {
                kvList.Add(kv);
            }

            // Keys go in descending order and every insert lands at index 0, so the list ends up
            // ascending by key: keys 7 and 3 insert 7's record first, then 3's ahead of it.
            var correctionList = kvList.OrderByDescending(val => val.Key);

            var KokuzeiEmployees = this.GridViewModelCollection.GetCorrectionTypeKokuzeiEmployeeList();
            var employee = UnityContainer.Resolve<EmployeeModelManager>().GetEmployeeModelsAll();

            foreach (var correction in correctionList)
            {
                if (KokuzeiEmployees.Contains(correction.Key))
                {
                    var historys = kyuyoService.GetPCDeskExportHistory(correction.Key);

                    if (historys == null)
                    {
                        // A null history adds nothing for this correction and moves on to the next
                        // key.
                        continue;
                    }

                    if (historys.Count == 0)
                    {
                        // An empty history likewise adds nothing.
                        continue;
                    }

                    int cnt = historys.Count;
                    // Every record with the stored Sequence is inserted, so duplicates in the
                    // history produce several rows.
                    for (int i = 0; i < cnt; i++)
                    {
                        if (historys[i].Sequence == correction.Value)
                        {
                            var emp = employee.FirstOrDefault(empModel => (empModel.Id == historys[i].EmployeeID));
                            var pcdeskModel = new PCDeskExportRecordDataModel(historys[i], emp);
                            Model.PCdeskEmployeeModels.Insert(0, pcdeskModel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 訂正対象の従業員全員を登録済みか確認する。
        /// </summary>
        /// <returns></returns>
        private bool CorrectionTargetCheck()
        {
            // Returns true when every correction employee has a key in CorrectionDic; an empty
            // employee list passes, and extra keys do not cause a failure.
            var KokuzeiEmployees = this.GridViewModelCollection.GetCorrectionTypeKokuzeiEmployeeList();

            // Fewer entries than targets means at least one target must be missing, so the key
            // loop is skipped.
            if (KokuzeiEmployees.Count > this.CorrectionDic.Count)
            {
                return false;
            }

            foreach (var item in KokuzeiEmployees)
            {

                if (!this.CorrectionDic.ContainsKey(item))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// CSV出力を実行する。
        /// </summary>
        public void OutputCSV()
        {
            // 源泉徴収票(法定調書等)作成メニュー時に前年データが取り込まれていない従業員がいる場合は出力できない
            if (this.HenshuCheckBoxCheced && !CheckPCDeskExportRecord(this.Model.PCdeskEmployeeModels))
            {
                // Shown when the checkbox is on and no employee in the list has any export
                // history.
                MessageUtil.PCdesk_MSG001(this.View);
                return;
            }

            // 訂正対象の従業員全員の訂正前の提出先整理番号を入力しているかチェック
            if (!CorrectionTargetCheck())
            {
                MessageUtil.MSG066();
                return;
            }

            // Filled by the folder-selection dialog: OutputPath is pre-set below and Result tells
            // whether the user confirmed.
            var selectViewModel = new PCdeskOutputSelectModel();

            // 出力先を準備する
            SetupOutputPath(selectViewModel);

            {
                // Shown modally with this view as owner, so the code below runs only after the
                // user closes it.
                Window window = new PCdeskOutputSelectDialog(selectViewModel);
                window.Owner = this.View;
                window.ShowDialog();
            }
            NPerformanceLogger.StartTime("源泉徴収票_電子提出用CSV出力");
            // The folder at the chosen path is created here, before the Result check below.
            var fileOutputter = new FileOutputter(selectViewModel.OutputPath);
            fileOutputter.CreateFolder();

            // A false Result ends the method with no files and no message.
            if (!selectViewModel.Result)
            {
                return;
            }

            var outputResult = false;

            using (var dlg = new PCdeskProgressDialogManager(UnityContainer))
            {
                // Set to true when output begins; it is not set back to false in this file.
                IsDataReading = true;

                //進捗ダイアログを表示する
                SetupProgressDialog(dlg);

                dlg.SetBaseMessage("データ取得中...");

                // Must run before CreateCSVData so the inserted history records become CSV rows
                // too.
                UpdateEmployeeModelSequence();

                //DBへの書き込みの前に、ここで設定値を保存する
                WriteSettings(selectViewModel);


                dlg.SetBaseMessage("CSVファイル出力中...");

                // Clears the previous run's errors so the validation log and the fatal-error check
                // reflect this run only.
                Model.PCdeskErrorMessageManager.DeleteAllErrorMessage();

                var checkManager = new PCdeskCheckManager(Model.PCdeskErrorMessageManager);

                var data = CreateCSVData(checkManager);

                // If writing the validation log fails, the inserted records are removed and the
                // progress dialog closed here, because the early return skips the cleanup at the
                // end.
                if (fileOutputter.OutputValidationErrorLogFile(checkManager.PCdeskErrorMessageManager).Result == ExecutionResult.Fail)
                {
                    RemoveExportRecordDataFromViewModel();

                    dlg.CloseImpl();
                    MessageUtil.PCdesk_MSG006(this.View);
                    return;
                }

                Logger.Instance.Info("電子提出用CSV出力【開始】");
                // False when a fatal check error exists or any file or history step fails.
                outputResult = OutputCSVInternal(fileOutputter, dlg, checkManager, data);

                PCdeskOpeationLogManager.WriteLog(OperationLogger.DISPID_電子提出出力_実行, LogType.Operation);

                NPerformanceLogger.EndTime("源泉徴収票_電子提出用CSV出力");

                // The progress dialog closes before the result message so the message is not
                // hidden behind it.
                dlg.CloseImpl();
                Logger.Instance.Info("電子提出用CSV出力【終了】");
            }

            if (outputResult)
            {
                // On success the detail pane of the selected employee is rebuilt so the new
                // history appears.
                MessageUtil.PCdesk_MSG004(this.View);

                var selectedEmployee = GetSelectedViewModel();

                if (selectedEmployee != null)
                {
                    ShowCSVDetailField(selectedEmployee);
                }
            }
            else
            {
                // On failure a help page is opened and the error log file is started with its
                // default program.
                MessageUtil.PCdesk_MSG005(this.View);
                //ヘルプへのリンクを開く
                HelpManager.Instance.ShowWebHelpByUrl("https://support.payroll-vendor.example/ydt/common/payroll/Tj5AJLfU");
                System.Diagnostics.Process.Start(fileOutputter.ErrorLogFilePath);
            }

            // Removes the inserted history records so the list again holds only the current
            // employees.
            RemoveExportRecordDataFromViewModel();
        }

        /// <summary>
        /// Chooses the suggested folder: the config path if set; otherwise the data folder plus
        /// \PCdesk (D:\Work gives D:\Work\PCdesk), created if absent; an empty data folder path
        /// leaves the suggestion empty.
        /// </summary>
        private void SetupOutputPath(PCdeskOutputSelectModel selectViewModel)
        {
            // 設定ファイルの出力先があったら、それが優先
            if (!string.IsNullOrEmpty(Config.OutputPath))
            {
                selectViewModel.OutputPath = Config.OutputPath;
                return;
            }

            // i-Salaryフォルダのパスを取得する。
            var kyuyoService = UnityContainer.Resolve<IKyuyoService>();
            var dataFolderPath = kyuyoService.GetDefaultDataFolderPath();
            // 一切データを登録していない場合、空になる
            if (string.IsNullOrEmpty(dataFolderPath))
            {
                selectViewModel.OutputPath = "";
                return;
            }

            selectViewModel.OutputPath = dataFolderPath + @"\PCdesk";
            if(!System.IO.Directory.Exists(selectViewModel.OutputPath))
            {
                System.IO.Directory.CreateDirectory(selectViewModel.OutputPath);
            }
        }

        /// <summary>
        /// Saves the window state and writes the config last, so the folder chosen now becomes the
        /// first choice of the next SetupOutputPath.
        /// </summary>
        private void WriteSettings(PCdeskOutputSelectModel selectViewModel)
        {
            // 出力先を設定ファイルを保存しておく
            Config.OutputPath = selectViewModel.OutputPath;
            View.SaveWindowState();
            Config.Write();
        }

        private void SetupProgressDialog(PCdeskProgressDialogManager dlg)
        {
            // Dispatcher.Invoke runs the disable on the UI thread and waits for it, which blocks
            // input to the dialog while output runs.
            Application.Current.Dispatcher.Invoke(() =>
            {
                View.IsEnabled = false;
            });
            // Progress dialog is owned by this view; title and warning are set after it is shown.
            dlg.ShowProgressDialog(this.View);
            dlg.SetIsVisibleText(true);
            dlg.SetTitle("電子提出用CSV出力");
            dlg.SetWarningLabel("CSV出力中は本製品でデータの変更をしないで下さい。");
        }

        // 片方でデータ整形、結果書き出しに分ける


        private bool OutputCSVInternal(FileOutputter fileOutputter, PCdeskProgressDialogManager dlg, PCdeskCheckManager checkManager, CSVDataItems dataItems)
        {
            // Steps run in order and the first failure returns false, skipping the rest; files
            // written by earlier steps stay on disk.
            var CSVDataDictionary = dataItems.CSVDataDictionary;
            var CSVData = dataItems.CSVData;
            var additionalFileData = dataItems.AdditionalFileData;

            // With a fatal check error, nothing is written.
            if (checkManager.HasFatalError())
            {
                return false;
            }

            var kyuyoService = UnityContainer.Resolve<IKyuyoService>();
            // Passed to the CSV writer so it can fetch personal numbers through the service.
            var mynumberManager = new PCdeskMynumberManager(kyuyoService);

            if (fileOutputter.OutputCSVFile(CSVData, mynumberManager).Result != ExecutionResult.Success)
            {
                return false;
            }

            // Attachment files are written only when the formatter produced at least one entry.
            if (additionalFileData != null)
            {
                if (additionalFileData.Count > 0)
                {
                    dlg.SetBaseMessage("添付資料ファイル出力中...");
                    if (fileOutputter.OutputAdditionalFile(additionalFileData).Result != ExecutionResult.Success)
                    {
                        return false;
                    }
                }
            }

            //CSV出力履歴書きこみのためのデータ作成
            dlg.SetBaseMessage("出力履歴保存中...");
            // History is saved last, so an employee is recorded only after all of its files were
            // written.
            if (SetExportRecordData(CSVDataDictionary, kyuyoService, fileOutputter.OutputDateTime, dlg).Result != ExecutionResult.Success)
            {
                return false;
            }

            return true;
        }

        private CSVDataItems CreateCSVData(PCdeskCheckManager checkManager)
        {
            // Builds row lists per employee from the model list, then the joined string per
            // employee; the attachment list is read from the formatter after both calls.
            var fileFormatter = new FileFormatter(checkManager);
            var CSVDataDictionary = fileFormatter.GetAllCsvRows(this.Model.PCdeskEmployeeModels);
            var CSVData = fileFormatter.GetCsvStringData(CSVDataDictionary);
            var additionalFileData = fileFormatter.AdditionalFileData;

            return new CSVDataItems(CSVDataDictionary, CSVData, additionalFileData);
        }

        /// <summary>
        /// CSV出力データ生成する
        /// </summary>
        private class CSVDataItems
        {
            /// <summary>
            /// csv出力用List
            /// </summary>
            public Dictionary<IPCdeskEmployeeModel, List<string>> CSVDataDictionary { get; set; }

            /// <summary>
            /// csvデータ配列
            /// </summary>
            public Dictionary<IPCdeskEmployeeModel, string> CSVData { get; set; }

            /// <summary>
            /// 添付資料データ配列
            /// </summary>
            public List<List<string>> AdditionalFileData { get; set; }

            /// <summary>
            /// Bundles the three formatter results so CreateCSVData can return them together to
            /// OutputCSVInternal.
            /// </summary>
            public CSVDataItems(Dictionary<IPCdeskEmployeeModel, List<string>> csvDataDictionary, Dictionary<IPCdeskEmployeeModel, string> csvData,
                List<List<string>> additionalFileData)
            {
                this.AdditionalFileData = additionalFileData;
                this.CSVData = csvData;
                this.CSVDataDictionary = csvDataDictionary;
            }
        }

        /// <summary>
        /// Ｈｅｌｐを表示する
        /// </summary>
        public void ShowHelp()
        {
            // Opens the help topic and writes an operation log entry for the help view.
            HelpManager.Instance.ShowHelp(HelpTopicID.電子提出用CSV出力);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_電子提出出力ヘルプ);
        }

        public void ShowCSVDetailField(PCdeskEmployeeModel model)
        {
            // A new detail view model replaces the old one on every call; it gets the employee's
            // centralized data and its export history fetched through _service.
            this.CsvDetailViewModel = new PCdeskCSVDetailViewModel(model.EmployeeModel.FullName, model.EmployeeModel.Id, this);
            this.CsvDetailViewModel.AddCentralizationData(model);
            this.CsvDetailViewModel.AddRegisterData(this._service.GetPCDeskExportHistory(model.EmployeeModel.Id), model.SubmissionType, model);

            // Logs when the pane shows dependant personal numbers and the employee differs from
            // the last logged one: A, A logs once; A, B, A logs three times.
            if (CsvDetailViewModel.IsEntriedEmployeeDependantMynumber() && model.Id != this.PrevShowLogEntriedEmployeeId)
            {
                EntryMynumberPrintLog(model);
                this.PrevShowLogEntriedEmployeeId = model.Id;
            }

            // Hands a newly built detail view to the dialog to display.
            this.View.AddCSVDetailField(new PCdeskCSVDetailView(CsvDetailViewModel, this));
        }

        public void ChangeHenshuCheckBox(bool isCheck)
        {
            if (this.CsvDetailViewModel != null && isCheck == false)//「新規登録分を提出する」のチェックを変更した時、詳細表示欄にデータが表示されていたら、入力欄の表示を更新します。
            {
                this.CsvDetailViewModel.ChangeCheckBoxEnable(isCheck);
            }
            // Stored for OutputCSV; checking the box only updates this flag, while clearing it
            // also updates a shown detail pane.
            this.HenshuCheckBoxCheced = isCheck;
        }

        private ExecutionResultContainer SetExportRecordData(Dictionary<IPCdeskEmployeeModel, List<string>> csvDataDictionary, IKyuyoService kyuyoService, DateTime outputDateTime, PCdeskProgressDialogManager progressDig)
        {
            // Fails before any write if there are no rows or no service.
            if (csvDataDictionary == null || csvDataDictionary.Count == 0 || kyuyoService == null)
            {
                return new ExecutionResultContainer(ExecutionResult.Fail, "PCDesk出力履歴テーブルの保存のために必要な引数が設定されていません。");
            }

            var flg = true;

            //総従業員数（今回提出分のみ）
            var i = 0;
            // Counts only rows whose Sequence is null, which are the same rows the loop writes: 5
            // rows with 2 already holding a Sequence shows 0 / 3 through 3 / 3.
            var max = csvDataDictionary.Where(csvDataKeyValue => (csvDataKeyValue.Key.Sequence == null)).Count();

            progressDig.SetProgressMessage(string.Format("{0} / {1}", i, max));
            foreach (var csvDataKeyValue in csvDataDictionary)
            {
                // Keys that are not PCdeskEmployeeModel are skipped, as are models that already
                // carry a Sequence.
                var empModel = csvDataKeyValue.Key as PCdeskEmployeeModel;
                if (empModel != null)
                {
                    if (empModel.Sequence == null)
                    {
                        // Each record holds the employee id, that row's field list and the shared
                        // outputDateTime, so all records from one run carry the same time.
                        var exportRecord = new PCDeskExportRecordDataModel(empModel.Sequence, empModel.Id, csvDataKeyValue.Value, outputDateTime);
                        flg = kyuyoService.AppendPCDeskExportHistory(exportRecord.GetPCDeskExportRecordData());
                        i++;
                        progressDig.SetProgressMessage(string.Format("{0} / {1}", i, max));
                    }
                }
            }

            if (!flg)
            {
                return new ExecutionResultContainer(ExecutionResult.Fail, "PCDesk履歴テーブルの保存に失敗しました。");
            }

            return new ExecutionResultContainer(ExecutionResult.Success, "PCDesk履歴テーブルの保存に成功しました。");
        }



        /// <summary>
        /// 出力の可否を判定し滋養しているボタンの可否を更新する。
        /// </summary>
        /// <param name="obj"></param>
        private void EmployeeOutputOrNotSelectEventHandler(object obj)
        {
            // The output button is disabled only when every employee is marked as excluded.
            if (SelectionView.IsAllNotOutput())
            {
                this.View.OutputButtonStatusChange(false);
            }
            else
            {
                this.View.OutputButtonStatusChange(true);
            }
        }

        /// <summary>
        ///　PCdeskのGridで選択された人を変更した際に呼ばれるイベントハンドラ。
        /// </summary>
        /// <param name="dumy">使わない</param>
        private void EmployeeSelectedEventHandler(string dumy)
        {
            PCdeskEmployeeModel model = GetSelectedViewModel();
            // The add-input button follows whether a row is selected; with no selection the detail
            // pane is left as it is.
            this.View.TuikaNyuryokuButtonStatusChange(model != null);
            if (model == null)
            {
                return;
            }

            ShowCSVDetailField(model);
        }

        private void EmployeeGridStatusChanged(Object sender)
        {
            var model = GetSelectedViewModel();
            // The cast requires the event payload to be a PCdeskEmployeeModel.
            var senderModel = (PCdeskEmployeeModel)sender;

            // If the changed employee is the selected one, its detail pane is rebuilt and its
            // correction entry kept.
            if (model != null && model.Id == senderModel.Id)
            {
                ShowCSVDetailField(model);
                return;
            }

            // 「新規登録分を提出する」区分からじゃないとき OR 「新規登録分を提出する」区分でかつ、準拠法区分が国外の時
            if (senderModel.SubmissionType != (int)PCdeskConstant.TypeOfSubmission.Add
                || (senderModel.SubmissionType == (int)PCdeskConstant.TypeOfSubmission.Add && senderModel.PCDeskRenekiModel.TypeOfDocument == (int)PCDeskOutputFormType.KyuyoShiharaiHokokusho))
            {
                // Otherwise the entry is dropped when the type is not Add, or is Add with the
                // KyuyoShiharaiHokokusho document type; Remove on a missing key does nothing.
                CorrectionDic.Remove(senderModel.Id);
            }
        }

        public PCdeskEmployeeModel GetSelectedViewModel()
        {
            // Returns the grid's current selection, or null when no row is selected.
            return GridViewModelCollection.GetSelectedViewModel();
        }

        public void SetAddorCorrectionState(bool ischecked)
        {
            GridViewModelCollection.SetAddorCorrectionState(ischecked);
        }
        #region 外部ダイアログの呼び出し

        /// <summary>
        /// ダイアログを閉じる
        /// </summary>
        public void CloseDialog()
        {
            View.Close();
        }

        /// <summary>
        /// 追加入力ダイアログを開く
        /// </summary>
        public void OpenAddDataDialog()
        {
            // View and presenter come from the container; the dialog model is filled from the
            // selected employee before the view is initialized.
            var view = UnityContainer.Resolve<IAddDataDialogView>();
            var presenter = UnityContainer.Resolve<IAddDataDialogPresenter>();

            var model = new AddDataDialogModel(UnityContainer);

            AddDataDialogDataCopy(model);

            presenter.Model = model;

            view.Initialize(presenter);
            // Only a true result saves the data; false or null discards the edits.
            bool? isOK = view.ShowView(View);

            if (isOK == true)
            {
                AddDataDialogDataSave(model);
                return;
            }
        }

        private void AddDataDialogDataCopy(AddDataDialogModel model)
        {
            // Needs a selected employee; the add-input button is enabled only while one exists.
            var employeeModel = GetSelectedViewModel();
            var renekimodel = employeeModel.PCDeskRenekiModel;
            var otherlSalaryPayerData = employeeModel.OtherSalaryPayerData;

            model.本支店等区分番号 = renekimodel.PCDeskRenkeiData.HeadBranchClassifyNumber;
            // Stored flags become booleans through Convert.ToBoolean, where any non-zero value
            // means true.
            model.支払を受ける者_国外住所表示 = Convert.ToBoolean(renekimodel.PCDeskRenkeiData.IsForeign);
            model.他の支払者住所又は所在地 = otherlSalaryPayerData.Address;
            model.他の支払者国外住所表示 = Convert.ToBoolean(otherlSalaryPayerData.AddressDisp);
            model.他の支払者氏名又は名称 = otherlSalaryPayerData.Name;
            // The stored double amount is converted to decimal for the dialog.
            model.災害者に係る徴収猶予税額 = (decimal)renekimodel.PCDeskRenkeiData.DisasterVictimGrace;
            model.他の支払者のもとを退職した年月日 = renekimodel.PCDeskRenkeiData.DateRetireOtherPayer;
            model.普通徴収 = Convert.ToBoolean(renekimodel.PCDeskRenkeiData.NomalCollection);
            model.青色専従者 = Convert.ToBoolean(renekimodel.PCDeskRenkeiData.BlueFulltimeWorker);
            model.条約免除 = Convert.ToBoolean(renekimodel.PCDeskRenkeiData.TreatyExemption);
        }

        private void AddDataDialogDataSave(AddDataDialogModel model)
        {
            var employeeModel = GetSelectedViewModel();
            var renekimodel = employeeModel.PCDeskRenekiModel;
            var otherlSalaryPayerData = employeeModel.OtherSalaryPayerData;

            renekimodel.PCDeskRenkeiData.HeadBranchClassifyNumber = model.本支店等区分番号;
            // Booleans are stored back as 1 or 0.
            renekimodel.PCDeskRenkeiData.IsForeign = Convert.ToByte(model.支払を受ける者_国外住所表示);
            otherlSalaryPayerData.Address = model.他の支払者住所又は所在地;
            otherlSalaryPayerData.AddressDisp = Convert.ToByte(model.他の支払者国外住所表示);
            otherlSalaryPayerData.Name = model.他の支払者氏名又は名称;

            if (model.災害者に係る徴収猶予税額.HasValue)
            {
                // An empty amount is stored as 0.
                renekimodel.PCDeskRenkeiData.DisasterVictimGrace = (double)model.災害者に係る徴収猶予税額.Value;
            }
            else
            {
                renekimodel.PCDeskRenkeiData.DisasterVictimGrace = 0;
            }

            if (model.他の支払者のもとを退職した年月日.HasValue)
            {
                renekimodel.PCDeskRenkeiData.DateRetireOtherPayer = model.他の支払者のもとを退職した年月日.GetValueOrDefault();
            }
            else
            {
                // An empty date is stored as AddDataDialogModel.NullDate.
                renekimodel.PCDeskRenkeiData.DateRetireOtherPayer = AddDataDialogModel.NullDate;
            }

            renekimodel.PCDeskRenkeiData.NomalCollection = Convert.ToByte(model.普通徴収);
            renekimodel.PCDeskRenkeiData.BlueFulltimeWorker = Convert.ToByte(model.青色専従者);
            renekimodel.PCDeskRenkeiData.TreatyExemption = Convert.ToByte(model.条約免除);

            var kyuyoService = UnityContainer.Resolve<IKyuyoService>();
            // Each save throws on failure, and the exception leaves OpenAddDataDialog; if the
            // second save fails, the first one has already been written.
            if (!kyuyoService.SetPCDeskRenkeiData(renekimodel.PCDeskRenkeiData))
            {
                throw new Exception("PCDesk連携テーブルへの保存に失敗しました。");
            }
            if (!kyuyoService.SetOtherPayerData(otherlSalaryPayerData))
            {
                throw new Exception("他の支払者テーブルへの保存に失敗しました。");
            }

            // The detail pane is rebuilt so it shows the values just saved.
            ShowCSVDetailField(employeeModel);
        }
        #endregion

        /// <summary>
        ///  マイナンバー不備検出ログの表示記録をつける。
        /// </summary>
        /// <param name="employee"></param>
        private void EntryMynumberPrintLog(PCdeskEmployeeModel employee)
        {
            // Logs the screen name, the family and personal names joined with no separator, and
            // the employee code.
            _service.EntryLog_ShowMynumber("電子提出用CSV出力画面", employee.FamilyName + employee.PersonalName, employee.Code);
        }

        /// <summary>
        /// CSV出験後、出力済みデータを削除する
        /// </summary>
        private void RemoveExportRecordDataFromViewModel()
        {
            // Removes every model with a non-null Sequence, which includes the history records
            // inserted by UpdateEmployeeModelSequence.
            this.Model.PCdeskEmployeeModels.RemoveAll(model => model.Sequence != null);
        }

        /// <summary>
        /// 渡された情報に提出済みか確認して処理を返す
        /// </summary>
        /// <param name="employees"></param>
        /// <returns></returns>
        private bool CheckPCDeskExportRecord(List<IPCdeskEmployeeModel> employees)
        {
            // Returns true as soon as any employee has at least one history record; an empty list
            // or no history at all returns false.
            foreach (var employee in employees)
            {
                if (_service.GetPCDeskExportHistory(employee.EmployeeModel.Id).Count != 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
