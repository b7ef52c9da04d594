using System.Windows;
using System.Windows.Input;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.Employee.View;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.KazeigakuTenkiDailog
{
    /// <summary>
    /// 課税支給額転記ダイアログのビューです
    /// </summary>
    public partial class KazeigakuTenkiDialogView : Window
    {
        /// <summary>
        /// 課税支給額転記ダイアログのプレゼンターのインスタンス
        /// </summary>
        protected KazeigakuTenkiDialogPresenter _presenter;

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="presenter">このビューのプレゼンター</param>
        public KazeigakuTenkiDialogView(KazeigakuTenkiDialogPresenter presenter)
        {
            this._presenter = presenter;

            this.InitializeComponent();
        }

        /// <summary>
        /// ダイアログを表示します
        /// </summary>
        /// <returns></returns>
        public new bool? ShowView()
        {
            OperationLogger.WriteDispNenchoViewLog("KazeigakuTnekiTargetView");
            return this.ShowDialog();
        }

        /// <summary>
        /// [実行] ボタンが押された時の処理です
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void ExecuteButton_Click(object sender, RoutedEventArgs e)
        {
            // The return value is not used here; the presenter closes the dialog itself on success
            // and leaves it open on Cancel or Error.
            this._presenter.ExecuteCalculation();
        }

        /// <summary>
        /// [戻る] ボタンが押された時の処理です
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a dialog that was opened with ShowDialog.
            this.DialogResult = false;
        }

        /// <summary>
        /// [ヘルプ] ボタンが押された時の処理です
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
            this._presenter.ShowHelp();
        }

        /// <summary>
        /// キーが押された時の処理
        /// </summary>
        /// <param name="sender">画面</param>
        /// <param name="e">引数</param>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Return is caught explicitly so that Enter has no effect of its own in this window.
            if (e.Key == Key.Return)
            {
                //何も処理しない
            }
            else if (e.Key == Key.F1)
            {
                // F1 opens the same help topic as the ヘルプ button.
                this._presenter.ShowHelp();
            }
        }


        /// <summary>
        /// 従業員グリッドのビューを取得する
        /// </summary>
        /// <returns>従業員グリッドのビュー</returns>
        public IEmployeeGridView GetEmployeeGridView()
        {
            return this.employeeGrid;
        }

        /// <summary>
        /// 従業員グリッド用ソート＆フィルター条件入力エリアのビューを取得する
        /// </summary>
        /// <returns>従業員グリッド用ソート＆フィルター条件入力エリアのビュー</returns>
        public IEmployeeSortFilterBarView GetEmployeeSortFilterBarView()
        {
            return this.sortFilterBar;
        }
    }
}
