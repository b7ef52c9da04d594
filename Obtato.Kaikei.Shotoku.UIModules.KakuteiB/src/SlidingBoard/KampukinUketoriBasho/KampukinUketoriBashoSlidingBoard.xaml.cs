/*
 * WPF code-behind for the refund receiving-place board. Initialize binds the board to the
 * presenter's BindData. Commit runs the view model's checks and calls Save only when they pass,
 * and ExecuteHelpAction forwards to the presenter.
 */
using System.Windows;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KampukinUketoriBasho
{
	/// <summary>
	/// 還付される税金の受取場所のスライディングボード
	/// </summary>
	public partial class KampukinUketoriBashoSlidingBoard : SlidingBoardCtrlBase, IKampukinUketoriBashoSlidingBoard
	{
		KampukinUketoriBashoPresenter _presenter;
        /// <summary>
        /// コンストラクタ
        /// </summary>
		public KampukinUketoriBashoSlidingBoard()
		{
			this.InitializeComponent();
		}

		#region Interface ISlidingBoard
        /// <summary>
        /// プレゼンタの初期化
        /// </summary>
        /// <param name="presenter">初期化に使用するプレゼンター</param>
		public void Initialize(IBasePresenter presenter)
		{
			// A presenter of any other type leaves _presenter null, and the next line throws.
			_presenter = presenter as KampukinUketoriBashoPresenter;

			//バインドの開始
			DataContext = _presenter.BindData;
		}

        /// <summary>
        /// タイトル
        /// </summary>
		public string Title
		{
			get {return "還付される税金の受取場所";}
		}

        /// <summary>
        /// データの確定
        /// </summary>
        /// <returns>True:確定に成功した False:確定に失敗し確定処理を継続できない</returns>
		public bool Commit()
		{
            FocusUtility.ForceFocus(this);

			// Returning false without calling Save tells the caller the commit cannot continue,
			// and the return keeps its previous values.
			if (!Validate())
				return false;

			_presenter.Save();

			return true;
		}

		/// <summary>
		/// The view model reports the first rule that fails by throwing. The exception type picks
		/// the message, and InvalidField, looked up with FindName among the board's x:Name values,
		/// picks the element to focus. When no element has that name, only the message appears.
		/// </summary>
		private bool Validate()
		{
            //入力値データチェック
            try
            {
                (DataContext as KampukinUketoriBashoViewModel).Validate();
                return true;
            }
            catch (KampukinUketoriBashoMissingValueException em)
            {
                _messageBox.Show(Window.GetWindow(this), "必須項目が入力されていません。", Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                var element = FindName(em.InvalidField) as FrameworkElement;
                if (element != null)
                {
                    element.Focus();
                }
                return false;
            }
            catch (KampukinUketoriBashoInvalidValueException ei)
            {
                _messageBox.Show(Window.GetWindow(this), "入力内容に不備があります。", Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                var element = FindName(ei.InvalidField) as FrameworkElement;
                if (element != null)
                {
                    element.Focus();
                }
                return false;
            }
		}

        /// <summary>
        /// キャンセル時の処理
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// ボードに表示されたときの処理
        /// </summary>
        public void OnLoad()
        {
            // firstElement is the named element from the board's markup; it gets focus each time
            // the board appears.
            firstElement.Focus();
        }

        /// <summary>
        /// ヘルプアクションが存在するかどうか
        /// </summary>
        public bool HasHelpAction
        {
            get { return true; }
        }

        /// <summary>
        /// ヘルプ実行
        /// </summary>
        public void ExecuteHelpAction()
        {
            _presenter.ShowHelp();
        }

		#endregion
    }
}
