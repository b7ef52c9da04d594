/*
 * Runs the dialog that writes the electronic filing CSV files. Output validates the three
 * reference-number fields, asks for a destination folder and copies the model values into an
 * EDataFileWriterArgs. It then runs the writer behind a waiting dialog while a local message loop
 * keeps the window responsive. Any failure becomes an error message plus a log entry, and Output
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Common.Utilities;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFileDialog.Models;
using System.Windows.Forms;
using Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFileDialog
{
    public class EDataFileDialogPresenter : IEDataFileDialogPresenter
    {
        protected IUnityContainer _container;

        public IEDataFileDialogView View { get; private set; }
        public EDataFileDialogModel Model { get; private set; }

        /// <summary>
        /// View.Initialize is called last, so View and Model are already assigned when the view
        /// receives the presenter.
        /// </summary>
        public void Initialize(IUnityContainer container, IEDataFileDialogView view, EDataFileDialogModel model)
        {
            _container = container;
            View = view;
            Model = model;
            View.Initialize(this);
        }

        public void Show()
        { }

        public bool Output()
        {
            // Stops before the folder dialog opens, so no folder is requested while a field is
            // invalid.
            if (!ValidateInput())
                return false;

            // A cancelled folder choice returns false without showing a message.
            if (!SetOutputFolderPath())
                return false;

            var args = new EDataFileWriterArgs()
            {
                GensenChoshuhyoType = Model.提出方法_源泉徴収票,
                KyuyoShiharaiHokokushoType = Model.提出方法_給与支払報告書,
                整理番号1 = Model.整理番号1,
                整理番号2 = Model.整理番号2,
                本支店等区分番号 = Model.本支店等区分番号,
                OutputFolderPath = Model.出力先フォルダーパス
            };

            try
            {
                // Captured by the closure below, because an exception raised inside the dispatched
                // action cannot reach this method's catch directly.
                Exception exceptionFromThread = null;

                Action outputAction = () =>
                {
                    try
                    {
                        using (var waitingDialog = new WaitingDialog())
                        {
                            waitingDialog.ShowProgressDialog();
                            var eDataFileOutputter = new EDataFileWriter();
                            eDataFileOutputter.OutputCsvFiles(_container, args);
                        }
                    }
                    catch (Exception ex)
                    {
                        exceptionFromThread = ex;
                    }
                };

                AsyncInvoker.Invoke("OutputCsvFiles",
                    // バックグラウンド処理
                    () =>
                    {
                        // Dispatcher.Invoke is synchronous, so the writer runs on the
                        // application's UI thread and this job waits until it returns.
                        System.Windows.Application.Current.Dispatcher.Invoke(outputAction);
                    },
                    // バックグラウンド処理完了後
                    null
                );

                // Pumps messages until the named job finishes, so exceptionFromThread is final
                // when it is read below.
                LocalMessageLoop.DoEvents(() =>
                    AsyncInvoker.IsRunning("OutputCsvFiles"));

                if (null == exceptionFromThread)
                {
                    MessageUtil.ShowInformationMessage(View as System.Windows.Window, "電子申告用ファイルの出力が完了しました。");
                    return true;
                }
                else
                {
                    // Rethrown into the catch below, so writer failures and dispatch failures
                    // share one message and log path.
                    throw exceptionFromThread;
                }
            }
            catch (Exception ex)
            {
                MessageUtil.ShowErrorMessage(View as System.Windows.Window, "電子申告用ファイルの出力に失敗しました。");
                Logger.Instance.Error("電子申告用ファイル出力で例外発生", ex);
                return false;
            }
        }

        public void Cancel()
        { }

        public bool ValidateInput()
        {
            // Every failed check is collected. For example, if 整理番号1 and 本支店等区分番号 both fail, one
            // warning shows two lines joined by CRLF.
            var errorMessages = new List<string>();

            if (!Model.Validate整理番号1())
                errorMessages.Add("整理番号1は空欄、もしくは10文字を入力してください。");

            if (!Model.Validate整理番号2())
                errorMessages.Add("整理番号2は空欄、もしくは13文字を入力してください。");

            if (!Model.Validate本支店等区分番号())
                errorMessages.Add("本支店区分番号は5文字以内で入力してください。");

            if (errorMessages.Count > 0)
            {
                var message = string.Format("{0}", string.Join("\r\n", errorMessages.ToArray()));
                MessageUtil.ShowWarningMessage(View as System.Windows.Window, message);
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool SetOutputFolderPath()
        {
            var dialog = new FolderBrowserDialog();
            dialog.Description = "出力先フォルダーを指定してください。";
            dialog.RootFolder = Environment.SpecialFolder.Desktop;
            dialog.ShowNewFolderButton = true;

            // Model.出力先フォルダーパス changes only on OK, so cancelling keeps any earlier path.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Model.出力先フォルダーパス = dialog.SelectedPath;
                return true;
            }

            return false;
        }
    }
}
