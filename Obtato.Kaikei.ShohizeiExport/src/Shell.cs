/*
 * Entry point: checks that 4 to 6 arguments were passed, parses them into a settings object and
 * checks its years. If they are valid, it saves them while holding a named system mutex, so
 * concurrent runs write the spool file one at a time. When saving fails and the exporter left a
 * message, that message is shown in a modal error dialog; failures without a message are only
 * logged.
 */
using Obtato.Kaikei.ShohizeiExport.Properties;
using System;
using System.Threading;
using System.Windows;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.ShohizeiExport
{
    /// <summary>
    /// コマンドライン引数
    /// </summary>
    enum Argu
    {
        /// <summary>事業所GUID</summary>
        JigyoshoGuid = 0,
        /// <summary>事業所名</summary>
        JigyoshoMei = 1,
        /// <summary>出力ファイル名</summary>
        FileName = 2,
        /// <summary>年度情報１</summary>
        NendoInfo1 = 3,
        /// <summary>年度情報２</summary>
        NendoInfo2 = 4,
        /// <summary>年度情報３</summary>
        NendoInfo3 = 5,
        /// <summary>引数の個数</summary>
        ArguCount = 6
    }

    /// <summary>
    /// Obtato.Kaikei.ShohizeiExportのMain関数が存在するクラス
    /// </summary>
    class Shell
    {
        /// <summary>
        /// Mutex名
        /// </summary>
        private const string MUTEX_NAME = "Obtato.Kaikei.ShohiExport";

        /// <summary>
        /// アプリケーションメインメソッド
        /// </summary>
        /// <param name="args">コマンドライン引数</param>
        [STAThread()]
        private static void Main(string[] args)
        {
            log4net.ILog logger = Obtato.Kaikei.Logger.Logger.GetLogger();
            logger.Info(Resources.LogMsg_StartProcess);

            const int MIN_ARGS_LENGTH = 4;    // 事業所GUID,事業所名，ファイル名，年度情報１
            const int MAX_ARGS_LENGTH = 6;    // 上記 + 年度情報(最大3)
            // Matches the Argu layout of GUID, name, file name and one to three year arguments;
            // any other count is logged and the process ends without a dialog.
            if (args.Length < MIN_ARGS_LENGTH || MAX_ARGS_LENGTH < args.Length)
            {
                logger.Error(Resources.LogMsg_ShohizeiSetteiNotInput);
                return;
            }

            // Stays false when validation fails or Save throws, so the dialog check at the end
            // covers those paths too.
            bool exportSuccess = false;
            Exporter exporter = new Exporter(logger);
            ShohizeiSetteiParser parser = new ShohizeiSetteiParser(logger);
            ObtatoKaikeiShohizeiConfig inputData = parser.Parse(args);
            // Only the sequence and continuity of the parsed years are checked here; the other
            // year fields go to Save unchecked.
            if (exporter.IsValidInputData(inputData.NendoInfo))
            {

                bool mutexInit = true;
                bool isCreateNew;
                // Initial ownership is granted only when this call creates the mutex; isCreateNew
                // false means another run created it, so this thread does not own it yet and must
                // wait.
                using (Mutex mutex = new Mutex(mutexInit, MUTEX_NAME, out isCreateNew))
                {
                    // Mutexが占有されていたら、待ち合わせする
                    if (!(mutexInit & isCreateNew))
                    {
                        try
                        {
                            logger.Info(Resources.LogMsg_WaiteRunning);
                            // Blocks with no timeout until the other run releases; an abandoned
                            // mutex throws but leaves this thread as owner, and any failure is
                            // logged and the save goes ahead.
                            mutex.WaitOne();
                        }
                        catch (Exception e)
                        {
                            logger.Error(Resources.LogMsg_MutexWaiteOneFailed, e);
                        }
                    }

                    try
                    {
                        exportSuccess = exporter.Save(inputData);

                    }
                    catch (Exception e)
                    {
                        logger.Error(Resources.LogMsg_UnexpectedErr, e);
                    }

                    // Mutexを明示的にロック解除する
                    try
                    {
                        // Released explicitly because disposing the mutex does not release
                        // ownership; if this thread never gained ownership, the call throws and is
                        // logged.
                        mutex.ReleaseMutex();
                    }
                    catch (Exception e)
                    {
                        logger.Error(Resources.LogMsg_MutexReleaseFailed, e);
                    }
                }

            }
            else
            {
                exporter.ErrorMessage = Resources.Msg_InvalidInputData;
                logger.Error(Resources.LogMsg_InvalidInputData);
            }

            // エラーだったらエラーメッセージを出力する
            if (!exportSuccess && !string.IsNullOrEmpty(exporter.ErrorMessage))
            {
                ShowErrorMessage(exporter.ErrorMessage);
            }

            logger.Info(Resources.LogMsg_EndProcess);
        }

        /// <summary>
        /// エラーメッセージを画面に表示する.
        /// </summary>
        /// <remarks>
        /// メッセージのタイトルバーにタイトルを表示させる工夫をしている。
        /// </remarks>
        /// <param name="errMsg">エラーメッセージ</param>
        private static void ShowErrorMessage(string errMsg)
        {
            // タイトルバー出力用のダミーウィンドウ
            Window window = new Window();
            // An invisible, zero-size, topmost owner window that still shows in the taskbar under
            // Msg_Title, so the message box has an owner and a visible taskbar entry.
            window.Opacity = 0;
            window.ShowInTaskbar = true;
            window.Topmost = true;
            window.Width = 0;
            window.Height = 0;
            window.Left = 0;
            window.Top = 0;
            window.WindowState = WindowState.Minimized;
            window.WindowStyle = WindowStyle.None;
            window.Title = Resources.Msg_Title; 
            window.Show();
            // Modal; returns once the user presses OK, after which Main logs the end and exits.
            MessageBox.Show(window, errMsg, Obtato.Kaikei.ShohizeiExport.Properties.Resources.Msg_Title,
                MessageBoxButton.OK, MessageBoxImage.Hand);
        }
    }
}
