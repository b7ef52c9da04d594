/*
 * Code-behind for the declaration toolbar, in which most handlers pass a click straight on to the
 * presenter, either to its own methods or to the per-screen toolbar models reached through
 * ShinkokushoToolBarModel. The view keeps no business state of its own. The 集計 handlers for 過不足税額,
 * 金種表 and 総括表 wrap their call in PerformanceLogger start and end calls under a fixed label. The
 * constructor builds a table from each DispWindow to that screen's print button, and
 * SetPrintButtonFocus reads it to put keyboard focus on the right button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog;
using Obtato.Kyuyo.Nencho.BizService.Models.Json;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView
{
    /// <summary>
    /// ShinkokushoToolBarView.xaml の相互作用ロジック
    /// </summary>
    public partial class ShinkokushoToolBarView : IShinkokushoToolBarView
    {
        #region フィールド

        /// <summary>
        /// プレゼンター
        /// </summary>
        private ShinkokushoToolBarPresenter _presenter;
        // DispWindowをキーに印刷ボタンをDictionaryに格納し、印刷ボタンが無い時はnullを格納する
        private System.Collections.Generic.IDictionary<DispWindow, Button> buttonHashTable;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ShinkokushoToolBarView のコンストラクタ
        /// </summary>
        public ShinkokushoToolBarView(ShinkokushoToolBarPresenter presenter) : base(presenter)
        {
            // This must run before the table below is filled, because the Print* button fields are
            // created by the XAML load; before this call they are null, and every entry would be
            // stored as null.
            InitializeComponent();

            // Kept for the handlers; the same presenter is also passed to the base constructor.
            _presenter = presenter;
            // Every DispWindow the presenter can report needs a key here; an unlisted value makes
            // SetPrintButtonFocus throw KeyNotFoundException.
            buttonHashTable = new System.Collections.Generic.Dictionary<DispWindow, Button>()
            {
                {DispWindow.ShinkokushoInput, null},
                {DispWindow.GensenChoshu, PrintGensen},
                {DispWindow.Etsuran, PrintEtsuran},
                {DispWindow.KafusokuZeigakuIchiran, PrintKafusoku},
                {DispWindow.KinshuHyo, PrintKinshu},
                {DispWindow.SokatsuHyo, PrintSokatsu},
                {DispWindow.NenchoIchiranHyo, PrintNenchoIchiran},
                {DispWindow.HoteiChoshoGoukeiHyo, PrintHotei}
            };
        }

        #endregion

        #region コードビハインド

        /// <summary>
        /// Returned as IInputElement, so callers outside the view depend only on the input
        /// interface and not on the control type.
        /// </summary>
        public System.Windows.IInputElement GetDummyInputElement()
        {
            // A zero-size text box used as a neutral focus target.
            return _dummyInput;
        }

        private void PrevEmployeeButton_Click(object sender, RoutedEventArgs e)
        {
            // Moves the presenter's employee iterator back by one; what happens at the first
            // employee is left to the iterator.
            _presenter.EmployeeIterator.Previous();
        }

        private void NextEmployeeButton_Click(object sender, RoutedEventArgs e)
        {
            _presenter.EmployeeIterator.Next();
        }

        #region NenchoMeisaiIchiranToolbar

        private void NenchoMeisaiIchiranToolbar_ExportButton_Click(object sender, RoutedEventArgs e)
        {
            // Export goes to this screen's own toolbar model; every Export handler below follows
            // the same pattern with its own model.
            _presenter.ShinkokushoToolBarModel.NenchoMeisaiIchiranToolbarModel.Export();
        }

        #endregion NenchoMeisaiIchiranToolbar

        #region KofusokuZeigakuToolbar

        private void KafusokuZeigakuToolbar_集計Button_Click(object sender, RoutedEventArgs e)
        {
            // The timing brackets only the synchronous total; if it throws, EndTime is not logged.
            Obtato.Kyuyo.Common.PerformanceLogger.StartTime("過不足税額集計");
            _presenter.ShinkokushoToolBarModel.KafusokuZeigakuToolbarModel.Do集計();
            Obtato.Kyuyo.Common.PerformanceLogger.EndTime("過不足税額集計");
        }

        private void KafusokuZeigakuToolbar_精算Button_Click(object sender, RoutedEventArgs e)
        {
            // Settlement is not wrapped in timing calls, unlike 集計.
            _presenter.ShinkokushoToolBarModel.KafusokuZeigakuToolbarModel.Do精算();
        }

        private void KafusokuZeigakuToolbar_ExportButton_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ShinkokushoToolBarModel.KafusokuZeigakuToolbarModel.Export();
        }

        #endregion KofusokuZeigakuToolbar

        #region KinsyuhyoToolbar

        private void KinsyuhyoToolbar_集計Button_Click(object sender, RoutedEventArgs e)
        {
            // Same timing pattern as 過不足税額集計, with one label used in both the start and end calls.
            Obtato.Kyuyo.Common.PerformanceLogger.StartTime("金種表集計");
            _presenter.ShinkokushoToolBarModel.KinsyuhyoToolbarModel.Do集計();
            Obtato.Kyuyo.Common.PerformanceLogger.EndTime("金種表集計");
        }

        private void KinsyuhyoToolbar_金種Button_Click(object sender, RoutedEventArgs e)
        {
            // 金種選択, 小計のみ表示 and 全明細表示 all go to the same KinsyuhyoToolbarModel, so the display-mode
            // choice is handled in that model.
            _presenter.ShinkokushoToolBarModel.KinsyuhyoToolbarModel.Do金種選択();
        }

        private void KinsyuhyoToolbar_小計のみButton_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ShinkokushoToolBarModel.KinsyuhyoToolbarModel.Do小計のみ表示();
        }

        private void KinsyuhyoToolbar_全明細Button_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ShinkokushoToolBarModel.KinsyuhyoToolbarModel.Do全明細表示();
        }

        private void KinsyuhyoToolbar_ExportButton_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ShinkokushoToolBarModel.KinsyuhyoToolbarModel.Export();
        }

        #endregion KinsyuhyoToolbar

        #region SokatsuhyoToolbar

        private void SokatsuhyoToolbar_集計Button_Click(object sender, RoutedEventArgs e)
        {
            Obtato.Kyuyo.Common.PerformanceLogger.StartTime("総括表集計");
            _presenter.ShinkokushoToolBarModel.SokatsuhyoToolbarModel.Do集計();
            Obtato.Kyuyo.Common.PerformanceLogger.EndTime("総括表集計");
        }

        private void SokatsuhyoToolbar_事業所設定Button_Click(object sender, RoutedEventArgs e)
        {
            // 事業所設定 appears on both the 総括表 and the 源泉徴収票 toolbars, but each handler calls Do事業所設定
            // on its own model.
            _presenter.ShinkokushoToolBarModel.SokatsuhyoToolbarModel.Do事業所設定();
        }

        #endregion SokatsuhyoToolbar

        #region HouteiChoshoGokeihyoToolbar

        private void HouteiChoshoGokeihyoToolbar_集計Button_Click(object sender, RoutedEventArgs e)
        {
            // This 集計 has no PerformanceLogger calls, unlike the other three 集計 handlers.
            _presenter.ShinkokushoToolBarModel.HouteiChoshoGokeihyoToolbarModel.Do集計();
        }

        private void HouteiChoshoGokeihyoToolbar_内訳確認従業員別Button_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ShinkokushoToolBarModel.HouteiChoshoGokeihyoToolbarModel.Do内訳確認従業員別();
        }

        private void HouteiChoshoGokeihyoToolbar_内訳確認月別Button_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ShinkokushoToolBarModel.HouteiChoshoGokeihyoToolbarModel.Do内訳確認月別();
        }

        #endregion

        #region GensenChoshuhyoToolBar

        private void GensenChoshuhyoToolBar_事業所設定Button_Click(object sender, RoutedEventArgs e)
        {
            _presenter.ShinkokushoToolBarModel.GensenChoshuhyoToolbarModel.Do事業所設定();
        }

        private void GensenChoshuhyoToolBar_電子申告出力Button_Click(object sender, RoutedEventArgs e)
        {
            // 電子申告出力 is handed entirely to the 源泉徴収票 toolbar model.
            _presenter.ShinkokushoToolBarModel.GensenChoshuhyoToolbarModel.Do電子申告出力();
        }

        #endregion

        #region CheckBox

        /// <summary>
        /// Only shows the waiting dialog; the checkbox state itself is handled through its binding.
        /// </summary>
        private void CheckBox_ClickToWaitingDialog(object sender, RoutedEventArgs e)
        {
            // GetParentWindow gives the window that hosts this toolbar, so the dialog is tied to
            // that window rather than to the toolbar control.
            WaitingDialogUtil.DisplayWaitDialog(this.GetParentWindow());
        }

        #endregion

        #region Button
        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            // Only records which window is printing; printing itself runs from PrintEvent and
            // focus is restored by PrintButtonCallBackEvent.
            _presenter.SetupPrintButtonCallBackEvent();
        }

        /// <summary>
        /// Focus is moved only when the window has a print button that is visible and enabled;
        /// DispWindow.None maps to null and is left alone.
        /// </summary>
        public void SetPrintButtonFocus(DispWindow current)
        {
            // For ShinkokushoInput this yields null, because that screen was registered without a
            // print button.
            var b = buttonHashTable[current];
            // IsVisible is false when the button or any ancestor is hidden or not shown, and a
            // disabled button cannot take focus, so both are checked before focus is moved.
            if (b != null && b.IsVisible && b.IsEnabled)
            {
                // Keyboard.Focus moves keyboard focus itself, not only logical focus within the
                // focus scope.
                System.Windows.Input.Keyboard.Focus(b);
            }
        }
        #endregion

        private void MynumberVisibilityCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Checked and Unchecked have separate handlers, so showing and hiding go to two
            // different presenter methods.
            _presenter.ShowMynumber();
        }

        private void MynumberVisibilityCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            _presenter.HideMynumber();
        }

        private void 課税支給額転記_対象従業員Button_Click(object sender, RoutedEventArgs e)
        {
            // The click calls KazeigakuTenkiTarget on the presenter directly, not through a
            // per-screen toolbar model.
            _presenter.KazeigakuTenkiTarget();
        }

        /// <summary>
        /// Shared by Checked and Unchecked; an indeterminate state is sent as false.
        /// </summary>
        private void CheckBox_CheckStateChanged(object sender, RoutedEventArgs e)
        {
            // Senders that are not a CheckBox are ignored.
            var checkbox = sender as CheckBox;
            // Without this guard, a non-CheckBox sender would cause a NullReferenceException on
            // the next line.
            if (checkbox == null)
            {
                return;
            }
            // For example, IsChecked true sends true, false sends false, and null (the third
            // state) sends false.
            _presenter.RecalcKihaisho(checkbox.IsChecked ?? false);
        }

        #endregion
    }
}
