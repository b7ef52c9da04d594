/*
 * Shows a waiting window for the caller and queues its disposal on the main window's dispatcher at
 * Loaded priority. It closes once that dispatcher reaches the queued item. Each call creates a new
 * WaitingDialog, so overlapping calls share one window, which closes when the last of them is
 * disposed.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog
{
    public class WaitingDialogUtil
    {
        /// <summary>
        /// ProgressDialogを表示させる(業務の流れで並列に呼ばれることを想定)
        /// </summary>
        /// <param name="owner">オーナー</param>
        public static void DisplayWaitDialog(Window owner)
        {
            var progressDialog = new WaitingDialog();
            progressDialog.ShowProgressDialog(owner);

            Application.Current.MainWindow.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    //ここの処理が重いとPDFを用いた処理が終了した後もProgressバーが残ってしまう。
                    //できる限り軽く終わる処理を記述していただければと思います。
                    progressDialog.CloseProgressDialog();
                })
                , DispatcherPriority.Loaded
                , (object[])null);
        }
    }
}
