/*
 * Shows the progress of a SuspendableWorker and lets the user cancel it. WorkInit must set the
 * worker before the window loads, because the Loaded and Closing handlers both use it. Loading
 * starts the worker. Closing while it runs pauses it and asks for confirmation: Yes requests
 * cancellation and lets the window close, No keeps the window open. The worker is resumed in both
 * cases.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Obtato.App.Atena
{
    /// <summary>
    /// ProgressWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class ProgressWindow : Window
    {
        private SuspendableWorker Worker;
        /// <summary>
        /// "A" selects the address-book wording in the cancel prompt; any other value selects the
        /// invoice wording.
        /// </summary>
        private string OutputType;

        public ProgressWindow()
        {
            InitializeComponent();
        }

        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 初期化
        /// メンバ変数にバイナドワーカーを参照と出力ファイルの種類をセットする
        /// </summary>
        /// <param name="aWorker"></param>
        /// <param name="outputType"></param>
        public void WorkInit(SuspendableWorker aWorker, string outputType)
        {
            Worker = aWorker;
            OutputType = outputType;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(Worker.IsBusy)
            {
                // The worker is paused so that no further records are written while the question
                // is open.
                Worker.Suspend();

                var message = OutputType == "A" ? "住所録" : "送り状";
                string InfoMsg = $"{message}の書き出しをキャンセルしますか？";
                string strCaption = "データ書き出し";
                MessageBoxButton btn = MessageBoxButton.YesNo;
                MessageBoxImage ico = MessageBoxImage.Question;

                if (MessageBox.Show(InfoMsg, strCaption, btn, ico) == MessageBoxResult.Yes)
                {
                    e.Cancel = false;
                    // Sets CancellationPending, which the export loop checks before its next
                    // record and then deletes the output file.
                    Worker.CancelAsync();
                }
                else
                {
                    e.Cancel = true;
                }
                // Resume is required in both branches, since a worker left suspended could never
                // reach its cancellation check or finish.
                Worker.Resume();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Worker.RunWorkerAsync();
        }
    }
}
