/*
 * A WPF user control acts as a passive view that hands its work to a presenter. Initialize casts
 * the presenter passed in and copies its BindData, and OnLoad later makes that data the
 * DataContext and picks the first focused control. Commit, help, and the recalculation handlers
 * all forward to the presenter, while the Closed handler strips bindings and child controls.
 * Initialize must run before the other members, because they all use _presenter. If the argument
 * is not an IBunriKazeiJoutoShotokuKingakuPresenter, the as cast yields null and reading BindData
 * throws a NullReferenceException.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiJoutoShotokuKingaku
{
    /// <summary>
    /// 分離課税の譲渡所得金額画面View
    /// </summary>
    public partial class BunriKazeiJoutoShotokuKingakuView : UserControl, IBunriKazeiJoutoShotokuKingakuView
    {
        #region メンバー変数

        /// <summary>
        /// プレゼンター
        /// </summary>
        private IBunriKazeiJoutoShotokuKingakuPresenter _presenter;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BunriKazeiJoutoShotokuKingakuView()
        {
            // Builds the controls declared in the XAML, including checkbox_IsEqualShozaichi and
            // grid1_FirstCell, which OnLoad later reads.
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// BindingDataを設定、取得します。
        /// </summary>
        public 分離課税の譲渡所得金額の計算 BindData { get; private set; }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// このビューのプレゼンタのTに設定する共通初期化処理です。
        /// </summary>
        /// <param name="presenter">プレゼンタ</param>
        public void Initialize(IBasePresenter presenter)
        {
            // プレゼンター取得
            _presenter = presenter as IBunriKazeiJoutoShotokuKingakuPresenter;

            // BindingData取得
            BindData = _presenter.BindData;

        }

        #endregion

        #region イベントハンドラー

        /// <summary>
        /// Loadedイベントハンドラです。
        /// </summary>
        /// <param name="sender">ObjectSource</param>
        /// <param name="e">EventArgs</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {     

        }

        /// <summary>
        /// Closedイベントハンドラです。
        /// </summary>
        /// <param name="sender">ObjectSource</param>
        /// <param name="e">EventArgs</param>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Bindingを解除し、コントロールツリーを解放します。
            this.RemoveChildsBindings();
            this.RemoveChildren();
        }

        #endregion
        
        #region IBaseView メンバー

        /// <summary>
        /// 入力内容を確定します。
        /// </summary>
        /// <returns>入力内容に問題が無いかどうか</returns>
        public bool Commit()
        {
            // If this moves focus off the control being edited, a binding that updates its source
            // on lost focus (the WPF default for TextBox text) writes the pending value into
            // BindData before Save reads it.
            FocusUtility.MoveKeyboardFocusToNext();

            //Presenterに確定処理を委譲します。
            return _presenter.Save();
        }

        /// <summary>
        /// 画面を閉じます。
        /// </summary>
        public void Cancel()
        {           
        }

        /// <summary>
        /// 最初のフォーカスの設定を行います。
        /// </summary>
        public void OnLoad()
        {
            // BindingData設定
            this.DataContext = BindData;
            // The checkbox gets first focus only when it is enabled, because WPF does not give
            // focus to a disabled control.
            if (this.checkbox_IsEqualShozaichi.IsEnabled)
            {
                this.checkbox_IsEqualShozaichi.Focus(); //所在地が同一の場合
            }
            else
            {
                // Otherwise focus falls back to the first cell of the grid.
                this.grid1_FirstCell.Focus();
            }
        }

        /// <summary>
        /// 画面のタイトルを取得します。
        /// </summary>
        public string Title
        {
            get
            {
                // The title is a fixed string and does not depend on BindData.
                return "分離課税の譲渡所得金額の計算";
            }
        }

        #endregion

        #region IBoardContent メンバー

        /// <summary>
        /// 画面ヘルプの有無を取得します。
        /// </summary>
        public bool HasHelpAction
        {
            // Always true, so the help action is always offered, and ExecuteHelpAction passes it
            // to the presenter.
            get { return true; }
        }

        /// <summary>
        /// 画面ヘルプを実行します。
        /// </summary>
        public void ExecuteHelpAction()
        {
            this._presenter.ShowHelp();
        }

        #endregion

        /// <summary>
        /// 再計算
        /// </summary>
        /// <param name="sender">ObjectSource</param>
        /// <param name="e">EventArgs</param>
        private void ReCalcEvent(object sender, RoutedEventArgs e)
        {
            // Recalculation is left entirely to the presenter, which works on the same BindData
            // this view is bound to.
            _presenter.Calculate();
        }

        /// <summary>
        /// A change in the overwrite control's checked state triggers the same presenter
        /// recalculation as ReCalcEvent.
        /// </summary>
        private void OverwriteControl_IsCheckedChanged(object sender, System.EventArgs e)
        {
            _presenter.Calculate();
        }

    }
}
