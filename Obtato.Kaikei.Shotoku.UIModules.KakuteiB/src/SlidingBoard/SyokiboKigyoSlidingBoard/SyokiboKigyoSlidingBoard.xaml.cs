/*
 * Code-behind for the small-business mutual aid deduction board. It binds to the presenter's
 * ViewModel in Initialize, and Commit always saves through the presenter. Commit has no
 * validation, so it never refuses to close. Cancel does nothing, and the help action is passed on
 * to the presenter.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyokiboKigyoSlidingBoard
{
    /// <summary>
	/// SyokiboKigyoSlidingBoard.xaml の相互作用ロジック
	/// </summary>
    public partial class SyokiboKigyoSlidingBoard : UserControl, ISyokiboKigyoView
	{
		/// <summary>
		/// コンストラクタ<br />
		/// </summary>
		public SyokiboKigyoSlidingBoard()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// 初期化<br />
		/// </summary>
        public void Initialize(IBasePresenter presenter)
        {
            // The cast requires a SyokiboKigyoPresenter. Only DataContext is set here.
            _presenter = (SyokiboKigyoPresenter)presenter;
            this.DataContext = _presenter.ViewModel;
        }

        private SyokiboKigyoViewModel ViewModel
        {
            get;
            set;
        }

        private SyokiboKigyoPresenter _presenter;

        #region ISyokiboKigyoView メンバ

        /// <summary>
        /// データを保存し、スライドパネルを閉じるべきならtrueを返す<br />
        /// </summary>
        /// <returns>保存に成功した場合:true/保存に失敗した場合:false</returns>
        public bool Commit()
        {
            //フォーカスが移っていないとデータバインディング元が更新されないので。
            FocusUtility.ForceFocus(this);
            // Save runs every time and Commit always returns true, so closing goes ahead whatever
            // was entered.
            this._presenter.Save();
            return true;
        }

        /// <summary>
        /// キャンセル処理を行う<br />
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// シートを開いた時にフォーカスなどのセットを行う
        /// </summary>
        public void OnLoad()
        {
			FocusUtility.ForceFocus(firstElement);
        }

        /// <summary>
        /// スライド要求<br />
        /// </summary>
        public event EventHandler<CancelEventArgs> RequestSlideOut;

        /// <summary>
        /// Unlike the social insurance board, this always raises the event with Cancel set to true.
        /// </summary>
        protected void OnRequestSlideOut()
        {
            if (this.RequestSlideOut != null)
                this.RequestSlideOut(this, new CancelEventArgs(true));
        }
        #endregion

        #region IBaseView メンバ

        /// <summary>
        /// Titleを参照する
        /// </summary>
        public string Title
        {
            get
            {
                return "小規模企業共済等掛金控除額";
            }
        }

        #endregion

        #region IBaseView メンバ

        public bool HasHelpAction
        {
            get { return true; }
        }

        public void ExecuteHelpAction()
        {
            this._presenter.ShowHelp();
        }

        #endregion
    }
}
