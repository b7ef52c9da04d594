/*
 * Code-behind for the real-estate income amount board. Initialize binds the XAML to the data
 * object of the presenter it is given, and recalculation, save and help requests are all passed on
 * to that presenter. Initialize must run before any other member, because every handler and OnLoad
 * read _presenter. OnLoad picks which income box gets focus from the presenter's 不動産科目使用 flag.
 * Commit moves focus away from the control being edited before it saves.
 */
using System;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.FudosanShotokuKingakuSlidingBoard
{
    /// <summary>
    /// Interaction logic for FudosanShotokuKingakuSlidingBoard.xaml
    /// </summary>
    public partial class FudosanShotokuKingakuSlidingBoard : UserControl, IFudosanShotokuKingakuView
    {
        private IFudosanShotokuKingakuPresenter _presenter;

        public FudosanShotokuKingakuSlidingBoard()
        {
            this.InitializeComponent();
        }

        #region IBaseView メンバー

        public void Initialize(IBasePresenter presenter)
        {
            // A presenter that is not an IFudosanShotokuKingakuPresenter leaves _presenter null,
            // and reading BindData on the next line then throws.
            _presenter = presenter as IFudosanShotokuKingakuPresenter;
            DataContext = _presenter.BindData;
        }

        #endregion

        /// <summary>
        /// NumBoxのLostFocusイベントをUserControl化し、再計算する
        /// </summary>
        private void NumBox_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            _presenter.Calculate();
        }

        /// <summary>
        /// OverWriteControlの値が変更したときに再計算実行のイベントハンドラ
        /// </summary>
        private void OverwriteControl_IsCheckedChanged(object sender, EventArgs e)
        {
            _presenter.Calculate();
        }

        #region 画面破棄
        private void Window_Closed(object sender, EventArgs e)
        {
            VisualUtility.RemoveChildsBindings(this);
            VisualUtility.RemoveChildren(this);
        }
        #endregion

        #region IBaseView メンバー

        public bool Commit()
        {
            // If the focused field is a NumBox, leaving it runs NumBox_LostFocus and so Calculate
            // before Save stores the data. Commit reports true whatever Save returns.
            FocusUtility.MoveKeyboardFocusToNext(this);

            _presenter.Save();

            return true;
        }

        public void Cancel()
        {
        }

        #endregion

        #region IBaseView メンバー

        public void OnLoad()
        {
            // 不動産科目使っている場合は「収入金額」にフォーカスを移動
            if(_presenter.BindData.不動産科目使用)
            { FocusUtility.ForceFocus(収入金額); }
            // 不動産科目使っていない場合は「収入金額」にフォーカスを移動            
            else
            { FocusUtility.ForceFocus(収入金額_不動産科目使用なし); }
            
        }

        #endregion

        #region IBoardContent メンバー

        public string Title
        {
            get { return "不動産所得の金額"; }
        }

        #endregion

        #region IRequestableContent メンバー

        public bool HasHelpAction
        {
            get { return true; }
        }

        public void ExecuteHelpAction()
        {
            _presenter.ShowHelp();
        }

        #endregion
    }
}
