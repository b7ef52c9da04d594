/*
 * WPF code-behind for the carryover-loss sliding board. Initialize stores the presenter and makes
 * it the DataContext. After that, focus loss on a numeric box and changes to the overwrite check
 * ask the presenter to recalculate, Commit saves through it, and the help action calls its
 * ShowHelp. Initialize must run before any of these, since each one calls _presenter.
 * VisibilityConverter maps a bool to Visible or Hidden according to a "True"/"False" parameter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKabushikiKurikoshiSonshitsuSlidingBoard
{
    /// <summary>
    /// HonnenKabushikiKurikoshiSonshitsuSlidingBoard.xaml の相互作用ロジック
    /// </summary>
    public partial class HonnenKabushikiKurikoshiSonshitsuSlidingBoard : UserControl, IHonnenKabushikiKurikoshiSonshitsuView
    {
        #region フィールド

        /// <summary>
        /// プレゼンターを取得または設定します。
        /// </summary>
        private IHonnenKabushikiKurikoshiSonshitsuPresenter _presenter;

        #endregion

        /// <summary>
        /// `HonnenKabushikiKurikoshiSonshitsuSlidingBoard` クラスの新しいインスタンスを初期化します。
        /// </summary>
        public HonnenKabushikiKurikoshiSonshitsuSlidingBoard()
        {
            InitializeComponent();
        }

        #region UI イベント ハンドラ

        /// <summary>
        /// LostFocusイベントが発生した時の動作を表します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving a numeric box re-runs Calculate, so totals follow the value just entered.
            _presenter.Calculate();
        }

        /// <summary>
        /// チェック状態が変更された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OverwriteControl_IsCheckedChanged(object sender, EventArgs e)
        {
            // Toggling the overwrite check recalculates in the same way as a value edit.
            _presenter.Calculate();
        }

        #endregion

        #region IBaseView メンバ

        /// <summary>
        /// 登録処理 
        /// </summary>
        /// <returns>登録出来たらtrue、失敗したらfalse</returns>
        public bool Commit()
        {
            // Focus is moved off the active control first so that its focus-loss handling runs
            // before Save reads BindData.
            FocusUtility.MoveKeyboardFocusToNext(this);
            return _presenter.Save();
        }

        /// <summary>
        /// キャンセル処理 
        /// </summary>
        public void Cancel() { }

        /// <summary>
        /// SlidingBoardが開かれたときに呼ばれる
        /// </summary>
        public void OnLoad()
        {
            // Gives first focus to whichever variant of the field is shown: the 編集チェックあり control
            // when it is visible, otherwise the 編集チェックなし one.
            if (一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックあり.IsVisible)
            {
                // WPF's Focus has no effect on an element whose Focusable is false, so Focusable
                // is switched on just for this call.
                一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックあり.Focusable = true;
                一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックあり.Focus();
            }
            else
            {
                一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックなし.Focusable = true;
                一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックなし.Focus();
            }
            // After the initial focus is placed, both variants are made non-focusable again.
            一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックあり.Focusable = false;
            一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェックなし.Focusable = false;

        }

        /// <summary>
        /// SlidingBoardのタイトルを返す
        /// </summary>
        public string Title { get { return "一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額"; } }

        /// <summary>
        /// ヘルプを表示する際のボタン押下の有効無効を取得する。
        /// </summary>
        public bool HasHelpAction
        {
            // Always true, so the help button stays enabled for this board.
            get { return true; }
        }

        /// <summary>
        /// ヘルプを表示する。
        /// </summary>
        public void ExecuteHelpAction()
        {
            _presenter.ShowHelp();
        }

        #endregion

        #region IBoardContent メンバ

        public void Initialize(IBasePresenter presenter)
        {
            // `as` yields null if the presenter does not implement
            // IHonnenKabushikiKurikoshiSonshitsuPresenter. Every handler, Commit and
            // ExecuteHelpAction would then throw NullReferenceException.
            _presenter = presenter as IHonnenKabushikiKurikoshiSonshitsuPresenter;
            // The presenter becomes the binding source for the whole control.
            DataContext = _presenter;

        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // On unload, child bindings are removed before the children themselves are detached.
            VisualUtility.RemoveChildsBindings(this);
            VisualUtility.RemoveChildren(this);
        }

        #endregion
    }

    /// <summary>
    /// bool値を指定して、ConverterParameterでSourceに対応したVisibilityを返す。
    /// </summary>
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class VisibilityConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// 値がConverterParameterと一致しない場合Visibility.Hiddenを戻す。
        /// </summary>
        /// <param name="value">必須: bool型</param>
        /// <param name="parameter">必須:比較対象の文字列（"True" または "False"）</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // value must be a boxed bool; null or any other type throws on this cast. For example,
            // true with "True" gives Visible, false with "True" gives Hidden, and false with
            // "False" gives Visible.
            if ((bool)value == true)
            {
                // parameter is compared as a string, so any value other than "True", including
                // null, behaves like "False". Hidden keeps the element's layout space, unlike
                // Collapsed.
                return (string)parameter == "True" ? Visibility.Visible : Visibility.Hidden;
            }
            else
            {
                return (string)parameter == "True" ? Visibility.Hidden : Visibility.Visible;
            }
        }

        /// <summary>
        /// このメソッドは使用しない。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way conversion is supported; a binding that writes back through this
            // converter throws here.
            throw new NotSupportedException();
        }
    }
}
