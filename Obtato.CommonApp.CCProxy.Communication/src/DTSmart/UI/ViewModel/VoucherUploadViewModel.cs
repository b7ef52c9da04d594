/*
 * Drives a voucher upload dialog. MasterInitialize first loads the division, type and e-book-law
 * lists and the byte size limit on a BackgroundWorker, puts a placeholder item at the top of each
 * list, and then shows and enables the controls. The user picks a file through SelectFileCommand,
 * which checks its size. AcceptCommand validates the selection, copies the file to a temporary
 * path and hashes the original. On the worker it gets an access token, runs a duplicate check and
 * then the upload, and the completion step reports the outcome, forwards a success to the voucher
 * viewer and closes the window. Both flows share ExecuteBackgroundWorker and its busy flag, and
 * they call the host-supplied close actions, so the host must set those first.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Obtato.CommonApp.CCProxy.Communication.Command;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System.IO;
using System.Security.Cryptography;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Model;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel
{
    public class VoucherUploadViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 集計取引処理中フラグ
        /// </summary>
        bool SummaryDealingFlag;
        /// <summary>
        /// コントロールの表示フラグ
        /// </summary>
        bool isVisibleControls;
        /// <summary>
        /// コントロールの有効フラグ
        /// </summary>
        bool isEnablesControls;
        /// <summary>
        /// アップロードするファイルのパス
        /// </summary>
        string uploadFilePath;
        /// <summary>
        /// 証憑区分の選択モデル
        /// </summary>
        VoucherFileUploadSettingBiz.MasterItem voucherDivisionItem;
        /// <summary>
        /// 証憑種別の選択モデル
        /// </summary>
        VoucherFileUploadSettingBiz.MasterItem voucherTypeItem;
        /// <summary>
        /// 電子帳簿保存法区分の選択モデル
        /// </summary>
        VoucherFileUploadSettingBiz.MasterItem eBookLegalTypeItem;

        /// <summary>
        /// Both commands are created on first read of their properties and reused afterwards.
        /// </summary>
        ICommand selectFileCommand;
        ICommand acceptCommand;

        /// <summary>
        /// Backing field for BGWorkerIsBusy, which ExecuteBackgroundWorker reads to refuse a second
        /// run.
        /// </summary>
        bool bgWorkerIsBusy;

        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        public VoucherUploadViewModel()
        {
            // Controls stay hidden and disabled until MasterInitialize loads the lists
            // successfully.
            IsVisibleControls = false;
            IsEnablesControls = false;
            // The shared caption singleton is set to this dialog's title when the view model is
            // built.
            MessageCaption.Singleton.Caption = WindowTitle;
        }

        #region プロパティ

        /// <summary>
        /// 親ウィンドウのハンドル
        /// </summary>
        public IntPtr Parent { get; set; }

        /// <summary>
        /// ShowMessage uses this handle to find the WPF Window that owns its message boxes.
        /// </summary>
        public IntPtr WindowHandle { get; set; }

        /// <summary>
        /// 証憑アップロード連携要求情報
        /// </summary>
        public VoucherFileUploadRequestDto VoucherFileUpload { get; set; }

        /// <summary>
        /// EmSlim情報のデータ
        /// </summary>
        public SmartPropertiesDto SmartProperties { get; set; }

        /// <summary>
        /// 取引ID
        /// </summary>
        public Guid SaasTorihikiId { get; set; }

        /// <summary>
        /// 閉じるアクション
        /// </summary>
        public Action CloseWindowAction { get; set; }

        /// <summary>
        /// 閉じる(クローズのキャンセル)アクション
        /// </summary>
        public Action CancelCloseWindowAction { get; set; }

        /// <summary>
        /// ウィンドウのタイトル
        /// </summary>
        public string WindowTitle
        {
            get
            {
                return "証憑アップロード";
            }
        }

        /// <summary>
        /// コントロールの表示
        /// </summary>
        public bool IsVisibleControls
        {
            get
            {
                return isVisibleControls;
            }
            set
            {
                // The event is raised only when the value actually changes.
                if (isVisibleControls != value)
                {
                    isVisibleControls = value;
                    NotifyPropertyChanged("IsVisibleControls");
                }
            }
        }

        /// <summary>
        /// コントロールの有効
        /// </summary>
        public bool IsEnablesControls
        {
            get
            {
                return isEnablesControls;
            }
            set
            {
                if (isEnablesControls != value)
                {
                    isEnablesControls = value;
                    NotifyPropertyChanged("IsEnablesControls");
                }
            }
        }

        /// <summary>
        /// アップロードするファイルのパス
        /// </summary>
        public string UploadFilePath
        {
            get
            {
                return uploadFilePath;
            }
            set
            {
                // Strings compare by value here, so choosing the same path again raises nothing.
                if (uploadFilePath != value)
                {
                    uploadFilePath = value;

                    NotifyPropertyChanged("UploadFilePath");
                }
            }
        }

        /// <summary>
        /// 証憑区分リスト
        /// </summary>
        public ObservableCollection<VoucherFileUploadSettingBiz.MasterItem> VoucherDivisionList { get; set; }

        /// <summary>
        /// 証憑種別リスト
        /// </summary>
        public ObservableCollection<VoucherFileUploadSettingBiz.MasterItem> VoucherTypeList { get; set; }

        /// <summary>
        /// 電子帳簿保存法区分リスト
        /// </summary>
        public ObservableCollection<VoucherFileUploadSettingBiz.MasterItem> EBookLegalTypeList { get; set; }

        /// <summary>
        /// 証憑区分の選択モデル
        /// </summary>
        public VoucherFileUploadSettingBiz.MasterItem VoucherDivisionItem
        {
            get
            {
                return voucherDivisionItem;
            }
            set
            {
                // The event is raised only when a different item is assigned.
                if (voucherDivisionItem != value)
                {
                    voucherDivisionItem = value;
                    NotifyPropertyChanged("VoucherDivisionItem");
                }
            }
        }

        /// <summary>
        /// 証憑種別の選択モデル
        /// </summary>
        public VoucherFileUploadSettingBiz.MasterItem VoucherTypeItem
        {
            get
            {
                return voucherTypeItem;
            }
            set
            {
                if (voucherTypeItem != value)
                {
                    voucherTypeItem = value;
                    NotifyPropertyChanged("VoucherTypeItem");
                }
            }
        }

        /// <summary>
        /// 電子帳簿保存法区分の選択モデル
        /// </summary>
        public VoucherFileUploadSettingBiz.MasterItem EBookLegalTypeItem
        {
            get
            {
                return eBookLegalTypeItem;
            }
            set
            {
                if (eBookLegalTypeItem != value)
                {
                    eBookLegalTypeItem = value;
                    NotifyPropertyChanged("EBookLegalTypeItem");
                }
            }
        }

        /// <summary>
        /// アップロード可能なファイルの最大サイズ（Byte）
        /// </summary>
        public int MaxFileSize { get; set; }

        /// <summary>
        /// アップロード可能なファイルの最大サイズ（MByte）
        /// </summary>
        public int MaxFileMByteSize { get { return MaxFileSize / 1024 / 1024; } }

        /// <summary>
        /// Set when an upload reports an error but also reports the data as registered; the
        /// completion step sets it just before calling CancelCloseWindowAction.
        /// </summary>
        public bool RegisteredFlag { get; set; }
        #endregion

        #region イベント
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        /// <summary>
        /// プロパティ変更通知
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first avoids a null call if the last subscriber
            // leaves after the check.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region コマンド

        /// <summary>
        /// ファイルを選択するコマンド
        /// </summary>
        public ICommand SelectFileCommand
        {
            get
            {
                if (selectFileCommand == null)
                {
                    // The command parameter is passed through to SelectVoucherFile, which itself
                    // ignores it except when calling itself again.
                    selectFileCommand = new DelegateCommand(o => { SelectVoucherFile(o); });
                }
                return selectFileCommand;
            }
        }

        /// <summary>
        /// アップロード実行コマンド
        /// </summary>
        public ICommand AcceptCommand
        {
            get
            {
                if (acceptCommand == null)
                {
                    acceptCommand = new DelegateCommand(o => { UploadVoucherFile(o); });
                }
                return acceptCommand;
            }
        }

        /// <summary>
        /// ビジー状態フラグ
        /// </summary>
        public bool BGWorkerIsBusy
        {
            get
            {
                return bgWorkerIsBusy;
            }

            set
            {
                // Unlike the other setters, this one raises the event even when the value is
                // unchanged.
                bgWorkerIsBusy = value;
                NotifyPropertyChanged("BGWorkerIsBusy");
            }
        }

        /// <summary>
        /// Runs act on a worker thread and endAct in RunWorkerCompleted, which WPF delivers on the
        /// UI thread when started from it. If the flag says busy, neither action runs.
        /// </summary>
        public void ExecuteBackgroundWorker(Action act, Action endAct)
        {
            // Only a DTSmartException from act sets this, and that alone stops endAct; other
            // exceptions reach RunWorkerCompleted's event args, which are not read, so endAct
            // still runs.
            bool isError = false;
            if (BGWorkerIsBusy)
            {
                // 処理継続中なら何もしない
                return;
            }

            var wk = new System.ComponentModel.BackgroundWorker();
            // バックグラウンドで行う処理を記述
            wk.DoWork += (a, b) =>
            {
                // 処理状態を更新
                BGWorkerIsBusy = wk.IsBusy;
                try
                {
                    // act runs off the UI thread, so property setters it calls raise
                    // PropertyChanged from the worker thread.
                    act();
                }
                catch(DTSmartException)
                {
                    isError = true;
                }
            };

            // バックグラウンド処理の完了後に行う処理を記述
            wk.RunWorkerCompleted += (sender, e) =>
            {
                // メインスレッド(UIスレッド)で実行したいことを記述
                if (endAct != null && !isError)
                {
                    // The busy flag is cleared only after endAct returns, and any modal message
                    // inside endAct keeps it set until closed.
                    endAct();
                }
                // 処理状態を更新
                BGWorkerIsBusy = wk.IsBusy;
            };

            // バックグラウンドで行う処理を開始
            wk.RunWorkerAsync();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ファイル選択ダイアログを表示する
        /// </summary>
        /// <param name="o"></param>
        private void SelectVoucherFile(object o)
        {
            // The dialog opens on the currently chosen path, if any.
            var dialog = new Microsoft.Win32.OpenFileDialog
            {
                Title = ViewerStaticString.SelectFileTitle,
                Filter = ViewerStaticString.SelectFileFilter,
                Multiselect = false,
                FileName = UploadFilePath
            };

            var result = dialog.ShowDialog();
            if (result == true)
            {
                // A file over the limit shows the limit in whole megabytes and opens the dialog
                // again, repeating until a file fits or the user cancels.
                if (ValidationFileSize(dialog.FileName))
                {
                    UploadFilePath = dialog.FileName;
                }
                else
                {
                    ShowMessage(string.Format(ViewerStaticString.M309, MaxFileMByteSize));
                    SelectVoucherFile(o);
                }
            }
        }

        private bool ValidationFileSize(string filePath)
        {
            var fileInfo = new FileInfo(filePath);

            // Before MasterInitialize succeeds MaxFileSize is 0, so only empty files pass. With
            // 10485760 bytes the message shows 10 MB; integer division rounds down, so 5000000
            // bytes would show 4.
            return fileInfo.Length <= MaxFileSize;
        }

        /// <summary>
        /// 証憑ファイルのアップロード実行
        /// </summary>
        /// <param name="o"></param>
        private void UploadVoucherFile(object o)
        {
            // 集計取引エラー中はアップロードは行わない
            if (SummaryDealingFlag)
            {
                // SummaryDealingFlag is copied from an earlier upload result, so once set it
                // blocks every later upload in this dialog.
                ShowMessage(ViewerStaticString.M316);
                return;
            }

            // ファイルが指定されているかどうか
            if (!ValidationUploadData())
            {
                // Covers an unchosen type or division and a path that does not exist.
                ShowMessage(ViewerStaticString.M308);
                return;
            }

            // ファイルが最大サイズ以内かどうか
            if (!ValidationFileSize(UploadFilePath))
            {
                ShowMessage(string.Format(ViewerStaticString.M309, MaxFileMByteSize));
                return;
            }

            // Both values are captured by the two closures below: the worker writes them and the
            // completion step reads them to decide which message to show.
            string accessToken = String.Empty;
            Exception uploadError = null;

            // テンポラリファイルを作成
            var tempFilePath = CreateTemporaryFile(UploadFilePath);

            // 重複チェック要求情報の作成
            var c_fileName = Path.GetFileName(UploadFilePath);
            // The hash is taken from the user's original file, not the temporary copy sent in the
            // upload.
            var c_fileHash = CreateBase64Md5Hash(UploadFilePath);
            // The request objects are built on the UI thread from the current selections; only the
            // token is added on the worker.
            var duplicationBiz = new VoucherFileDuplicationBiz()
            {
                CompanyToken = VoucherFileUpload.JigyoushoToken,
                FileName = c_fileName,
                FileHash = c_fileHash
            };

            // アップロード要求情報の作成
            var uploadBiz = new VoucherFileUploadBiz()
            {
                DealingId = VoucherFileUpload.SaasTorihikiId,
                CompanyToken = VoucherFileUpload.JigyoushoToken,
                VoucherType = VoucherTypeItem.Code,
                VoucherDivision = VoucherDivisionItem.Code,
                EBookLegalType = EBookLegalTypeItem.Code,
                FileName = Path.GetFileName(UploadFilePath),
                FilePath = tempFilePath,
            };

            // バックグラウンドで行う処理を記述
            Action act_FileUpload = () =>
            {
                // 証憑アップロードの実行中はコントロールを無効にする
                IsEnablesControls = false;

                // アクセストークンの取得
                try
                {
                    // Any failure here is swallowed and leaves the token empty, which the
                    // completion step reports as M301 without attempting the upload.
                    accessToken = DTSmartCommon.GetAccessToken(Parent);
                }
                catch(Exception)
                {
                    // 量学習アクセストークン取得失敗ではダイアログ表示しないためここでは何もしない
                    //（証憑Viewerのアップロード連携から行われる場合は、処理をスキップしDSからのアップロードを継続するため）
                }

                // アクセストークンが空ならアップロード実行しない
                if (!String.IsNullOrEmpty(accessToken))
                {
                    // アクセストークンをセット
                    duplicationBiz.AccessToken = accessToken;
                    // Both requests must carry the same token before the duplicate check runs.
                    uploadBiz.AccessToken = accessToken;

                    try
                    {
                        // 重複チェックの実行
                        duplicationBiz.Execute();
                        // The upload runs only when the duplicate check reports neither an error
                        // nor a duplicate; otherwise uploadBiz.Result is left as it was, and the
                        // completion step returns before reading it.
                        if (!duplicationBiz.Result.HasError && !duplicationBiz.Result.IsDuplicate)
                        {
                            // アップロードの実行
                            uploadBiz.Execute();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from either request are kept for the completion step, so none
                        // reaches ExecuteBackgroundWorker and the completion always runs.
                        uploadError = ex;
                    }
                }
            };

            // バックグラウンド処理の完了後に行う処理を記述
            Action act_UploadEnd = () =>
            {
                // The try/finally makes every return path below delete the temporary file and
                // re-enable the controls.
                try
                {
                    // Outcomes are checked in a fixed order: missing token, exception,
                    // duplicate-check error, duplicate file, upload error, then success, and the
                    // first match wins.
                    if (String.IsNullOrEmpty(accessToken))
                    {
                        // アクセストークンが取得できない
                        ShowMessage(ViewerStaticString.M301);
                        return;
                    }

                    if (uploadError != null)
                    {
                        ShowMessage(ViewerStaticString.M304);
                        return;
                    }

                    // 重複チェック結果をチェックする
                    if (duplicationBiz.Result.HasError)
                    {
                        // エラーありなら処理終了
                        ShowMessage(
                            duplicationBiz.Result.ErrorDetail, 
                            duplicationBiz.Result.ErrorDetailLinkText, 
                            duplicationBiz.Result.ErrorDetailLinkUrl);
                        return;
                    }
                    if (duplicationBiz.Result.IsDuplicate)
                    {
                        // エラーありなら処理終了
                        ShowMessage(ViewerStaticString.M310);
                        return;
                    }

                    // アップロード処理終了後にViewerに渡す情報と起動するアクションをセットする
                    if (uploadBiz.Result.HasError)
                    {
                        // An upload error shows the server's detail with its optional link before
                        // the flags below are read.
                        ShowMessage(
                            uploadBiz.Result.ErrorDetail,
                            uploadBiz.Result.ErrorDetailLinkText,
                            uploadBiz.Result.ErrorDetailLinkUrl);
                        // Even with an error the result can mark the data as registered, and the
                        // host is then told through CancelCloseWindowAction.
                        if (uploadBiz.Result.RegisteredFlag)
                        {
                            RegisteredFlag = true;
                            CancelCloseWindowAction();
                        }
                        // Stored so that UploadVoucherFile refuses further uploads with M316.
                        SummaryDealingFlag = uploadBiz.Result.SummaryDealingFlag;
                        return;
                    }

                    // On success the dealing id returned by the upload replaces the stored one
                    // before it is forwarded to the viewer.
                    SaasTorihikiId = uploadBiz.Result.DealingId;

                    // Viewerにアップロードするファイルを送信
                    SendVoucherViewer(uploadBiz.Result.DealingId, tempFilePath);

                    // SendVoucherViewer swallows its own failures, so the window closes after any
                    // successful upload.
                    CloseWindowAction();
                }
                finally
                {
                    // テンポラリファイルを削除
                    DeleteTemporaryFile(tempFilePath);

                    // 処理終了後はコントロールを有効に戻す
                    IsEnablesControls = true;
                }
            };
            // The worker runs the token fetch and both requests; the completion step runs on the
            // UI thread once it finishes.
            ExecuteBackgroundWorker(act_FileUpload, act_UploadEnd);
        }

        /// <summary>
        /// アップロードするファイルが指定されているかどうか
        /// </summary>
        /// <returns></returns>
        private bool ValidationUploadData()
        {
            // 証憑種別が指定されていない場合
            if (VoucherTypeItem.Code == 0)
            {
                // A code of 0 counts as no selection; the e-book-law choice is not checked here.
                return false;
            }

            // 証憑区分が指定されていない場合
            if (VoucherDivisionItem.Code == 0)
            {
                return false;
            }

            // ファイルのパスが指定されていない場合
            if (!File.Exists(UploadFilePath))
            {
                // File.Exists also returns false for a null or empty path, so an unchosen file
                // fails here.
                return false;
            }

            return true;
        }

        /// <summary>
        /// テンポラリファイルを作る
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private string CreateTemporaryFile(string filePath)
        {
            // 拡張子を取得
            //   Viewerの読み込み対象の形式の関係により、
            //   「jpeg」は「jpg」に読み換える
            var extension = Path.GetExtension(filePath).ToLower().Replace("jpeg", "jpg");

            // 拡張子を付けてテンポラリファイルを作成
            var tempFilePath = Path.GetTempFileName() + extension;
            // ファイルをコピー
            File.Copy(filePath, tempFilePath, true);

            // ファイルの属性確認
            var copyFile = new FileInfo(tempFilePath);
            // The copy's extension is the source's in lower case with "jpeg" replaced by "jpg",
            // appended to the temp-file name. The Hidden bit is cleared on the copy only, and the
            // source file is left unchanged.
            if ((copyFile.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
            {
                // 隠しファイル属性を削除
                copyFile.Attributes &= ~FileAttributes.Hidden;
            }

            // The caller owns this path and removes it through DeleteTemporaryFile in the upload
            // completion step.
            return tempFilePath;
        }

        /// <summary>
        /// テンポラリファイルを削除する
        /// </summary>
        /// <param name="tempFilePath"></param>
        private void DeleteTemporaryFile(string tempFilePath)
        {
            // Missing file means nothing to do.
            if (!File.Exists(tempFilePath))
            {
                return;
            }

            // 処理陥待機中のファイルを削除すると削除されないので
            // ここでは削除ができない場合は警告は出さずそのまま終了させる
            try
            {
                // Any deletion failure is ignored, leaving the file in the temp folder without a
                // message.
                File.Delete(tempFilePath);
            }
            catch { }
        }

        /// <summary>
        /// チェックサムを計算する
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private string CreateBase64Md5Hash(string filePath)
        {
            string intBase64MD5 = string.Empty;
            // MD5 of the whole file, Base64-encoded; a 16-byte hash gives a 24-character string.
            using (MD5 algo = MD5.Create())
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    intBase64MD5 = Convert.ToBase64String(algo.ComputeHash(fs));
                    // The using blocks would also dispose both objects; these calls only release
                    // them earlier.
                    fs.Close();
                    algo.Clear();
                }
            }
            return intBase64MD5;
        }

        /// <summary>
        /// アップロードされた証憑情報を
        /// 証憑Viewerに送信する
        /// </summary>
        /// <param name="saasTorihikiId">アップロードされたDSから取得した情報をセット</param>
        public void SendVoucherViewer(Guid saasTorihikiId, string filePath)
        {
            var viewer = new ViewerCommon();

            // Every exception in this block is swallowed, so a viewer problem never reaches the
            // upload completion step.
            try
            {
                // 証憑ビューアが起動しているか確認
                var isVewerAlive = new IsViewerAlive();

                // The liveness check is made against the parent window handle.
                var result = isVewerAlive.Execute(Parent);

                // 証憑ビューア未起動の場合は
                // 取引起動を行わずここで処理を終了する
                if (!result.IsAvailable)
                {
                    // With no viewer running nothing is sent, and the upload still counts as done.
                    return;
                }

                // 起動コマンドのパラメータ情報の作成
                var fileUploadViewerSend = new VoucherFileUploadViewerSendDto()
                {
                    ActiveTorihikiId = saasTorihikiId,
                    KaikeiShiwakeId = VoucherFileUpload.KaikeiShiwakeId,
                    JigyoshoToken = VoucherFileUpload.JigyoushoToken,
                    UploadFilePath = filePath
                };

                // パラメータ情報を作成
                var paramJson = JsonUtility.ToJsonString(fileUploadViewerSend);
                // 証憑Viewer起動
                viewer.Send(paramJson, (int)Parent, 20);
            }
            catch { }
        }

        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        /// <param name="message"></param>
        private void ShowMessage(string message, string linkMessage = "", string linkUrl = "")
        {
            // Builds a modal warning box with an optional hyperlink; the Uri is created only when
            // a link URL is given.
            var dialog = new HyperLinkMessageBox();

            var viewModel = new HyperLinkMessageBoxViewModel(
                WindowTitle,
                message,
                linkMessage,
                string.IsNullOrEmpty(linkUrl) ? null : new Uri(linkUrl),
                MessageBoxImage.Warning,
                dialog.Close);


            // オーナーを、画面を表示しているのがWPFなら代入
            Window ownerWindow = HwndSource.FromHwnd(WindowHandle).RootVisual as Window;

            // The cast gives null when the handle is not a WPF Window, and the dialog then has no
            // owner.
            dialog.Owner = ownerWindow;
            dialog.DataContext = viewModel;

            // ShowDialog blocks, so completion steps calling this method wait until the user
            // closes the message.
            dialog.ShowDialog();
        }

        /// <summary>
        /// 顧客別設定情報取得処理を行う
        /// </summary>
        public void MasterInitialize()
        {
            // Loads the customer-specific settings on a worker, then fills the lists and limit on
            // the UI thread.
            var biz = new VoucherFileUploadSettingBiz();
            bool execFailed = false;
            Action act_ExecMaster = () =>
            {
                try
                {
                    biz.Execute();
                }
                catch (Exception)
                {
                    // Any exception marks the load as failed; the completion step treats it like
                    // an error result.
                    execFailed = true;
                }
            };
            Action act_ExecMasterEnd = () =>
            {
                if (execFailed || biz.Result.HasError)
                {
                    // On failure the controls stay hidden and disabled, and the host is told
                    // through CancelCloseWindowAction.
                    ShowMessage(ViewerStaticString.M314);

                    // 量学習から呼び出す際は、「Viewer」を呼び出さないようにするため、量学習側でエラーメッセージ以降の処理をなかったことにする。
                    CancelCloseWindowAction();
                }
                else
                {
                    // New collections replace the properties, which are plain auto-properties, so
                    // the list notifications below are raised by hand.
                    VoucherDivisionList = new ObservableCollection<VoucherFileUploadSettingBiz.MasterItem>(biz.Result.Settings.VoucherDivisionList);
                    VoucherTypeList = new ObservableCollection<VoucherFileUploadSettingBiz.MasterItem>(biz.Result.Settings.VoucherTypeList);
                    EBookLegalTypeList = new ObservableCollection<VoucherFileUploadSettingBiz.MasterItem>(biz.Result.Settings.EBookLegalTypeList);
                    // Stored in bytes; MaxFileMByteSize derives the megabyte figure shown in
                    // messages.
                    MaxFileSize = biz.Result.Settings.FileMaxSize;

                    // Each list gets its placeholder at the top before the UI is notified, so it
                    // appears as the first entry.
                    AddDefaultMasterItem(VoucherDivisionList);
                    AddDefaultMasterItem(VoucherTypeList);
                    AddDefaultMasterItem(EBookLegalTypeList);

                    NotifyPropertyChanged("VoucherDivisionList");
                    NotifyPropertyChanged("VoucherTypeList");
                    NotifyPropertyChanged("EBookLegalTypeList");
                    // Showing and enabling the controls last means the user sees them only once
                    // the lists and limit are set.
                    IsVisibleControls = true;
                    IsEnablesControls = true;
                }
            };

            // If another worker is still busy, this call does nothing and the lists are not
            // loaded.
            ExecuteBackgroundWorker(act_ExecMaster, act_ExecMasterEnd);
        }

        /// <summary>
        /// 「選択してください」文言の追加
        /// </summary>
        /// <param name="list"></param>
        private void AddDefaultMasterItem(ObservableCollection<VoucherFileUploadSettingBiz.MasterItem> list)
        {
            if (list != null)
            {
                // Inserted at index 0 with values from ViewerStaticString; int.Parse throws if the
                // configured code is not an integer.
                list.Insert(0, new VoucherFileUploadSettingBiz.MasterItem
                {
                    Index = 0,
                    Code = int.Parse(ViewerStaticString.DefaultMasterItemCode),
                    Name = ViewerStaticString.DefaultMasterItemName
                });
            }
            else
            {
                list = new ObservableCollection<VoucherFileUploadSettingBiz.MasterItem>();
            }
        }
        #endregion
    }
}
