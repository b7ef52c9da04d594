/*
 * View for the 給与所得等の金額 sliding board. Initialize stores the presenter and binds the DataContext
 * straight to its BindData_給与所得. Each NumBox focus loss asks the presenter to recalculate, Commit
 * delegates to Save, and the help action delegates to ShowHelp. Initialize has to run before any
 * of these, since they all use _presenter.
 */
using System.Windows.Controls;
using System;
using System.ComponentModel;
using System.Windows;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KyuyoShotokuSlidingBoard
{
    /// <summary>
    /// 給与所得等スライディングボード.xaml の相互作用ロジック
    /// </summary>
    public partial class KyuyoShotokuSlidingBoard : SlidingBoardCtrlBase, IKyuyoShotokuView
	{
		private IKyuyoShotokuPresenter _presenter;

        private const string TITLE = "給与所得等の金額";

		public KyuyoShotokuSlidingBoard()
		{
			InitializeComponent();
		}

        public void Initialize(IBasePresenter presenter)
        {
            // If the presenter is not an IKyuyoShotokuPresenter, the as-cast gives null and
            // reading BindData_給与所得 on the next line throws.
            this._presenter = presenter as IKyuyoShotokuPresenter;

            this.DataContext = this._presenter.BindData_給与所得;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Bindings are cleared before the children are removed when the window closes.
            VisualUtility.RemoveChildsBindings(this);
            VisualUtility.RemoveChildren(this);
        }

		#region Implementation of IRequestableContent

        /// <summary>
        /// 登録を実行します。
        /// </summary>
        /// <returns>成功時は true。</returns>
		public bool Commit()
		{
			// The result of Save is ignored; Commit reports true either way.
			this._presenter.Save();

			return true;
		}

		/// <summary>
		/// 登録せずに終了する際に、呼出しを行います。
		/// </summary>
		public void Cancel()
		{
		}

        /// <summary>
        /// コンテンツで表示された時に、呼出しを行います。
        /// </summary>
        public void OnLoad()
        {
            FocusUtility.ForceFocus(this.firstElement);
        }

		#endregion

        #region Publish Event

		/// <summary>
		/// ｺﾝﾃﾝﾂからｽﾗｲﾄﾞｱｳﾄ（閉じて欲しい）要求を受けた時に呼び出されます。
		/// </summary>
        public event EventHandler<CancelEventArgs> RequestSlideOut;

		/// <summary>
		/// ｽﾗｲﾄﾞｱｳﾄ（閉じて欲しい）要求のｲﾍﾞﾝﾄを発行する時に、呼ばれます。
		/// </summary>
		protected void OnRequestSlideOut()
		{
			if (RequestSlideOut != null)
			{
                // The event always carries a CancelEventArgs with Cancel set to true.
                RequestSlideOut(this, new CancelEventArgs(true));
			}
		}

        #endregion

        #region IBaseView メンバ

        public string Title
        {
            get { return TITLE; }
        }

        public bool HasHelpAction
        {
            get { return true; }
        }

        public void ExecuteHelpAction()
        {
            this._presenter.ShowHelp();
        }

        #endregion

        private void NumBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Recalculates the clone so values bound from the edited data update after each field
            // is left.
            this._presenter.Calculate();
        }
    }
}
