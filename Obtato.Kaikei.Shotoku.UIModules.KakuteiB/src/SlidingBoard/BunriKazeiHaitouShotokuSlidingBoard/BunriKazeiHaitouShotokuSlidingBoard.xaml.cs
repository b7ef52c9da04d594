/*
 * Hosts the input board for the separately taxed listed-stock dividend calculation, binding it
 * directly to its presenter and handing save, help and recalculation to it. Initialize must run
 * first, since every other member and handler reads _presenter. OnLoad fills the category combo
 * box and sets the starting focus. Calculate runs whenever a number box or the combo box loses
 * focus and whenever the transfer checkbox is toggled. Commit pushes pending input into its
 * bindings before saving.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiHaitouShotokuSlidingBoard
{
    public partial class BunriKazeiHaitouShotokuSlidingBoard : UserControl, IBunriKazeiHaitouShotokuView
    {
        private IBunriKazeiHaitouShotokuPresenter _presenter;

        public BunriKazeiHaitouShotokuSlidingBoard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Moving keyboard focus first forces the focused field's binding to update, so Save sees
        /// the value just typed; the result of Save is passed through as the commit result.
        /// </summary>
        public bool Commit()
        {
            //入力フィールドでスペースを押した状態でOKボタンをクリックしても、
            //値が更新されないのでフォーカスを移動させてバインディングを更新する
            FocusUtility.MoveKeyboardFocusToNext(this);
            return _presenter.Save();
        }

        public void Cancel()
        {
            //特に何もしない
        }

        public void OnLoad()
        {
            // The three 区分 values are offered as strings, so the combo box items and the bound
            // value are their ToString text, not the enum.
            List<string> 区分List = new List<string>
            {
                分離課税の上場株式等の配当所得金額の計算区分.配当.ToString(),
                分離課税の上場株式等の配当所得金額の計算区分.分配.ToString(),
                分離課税の上場株式等の配当所得金額の計算区分.利子.ToString(),
            };
            区分.ItemsSource = 区分List;

            if (_presenter.BindData.確定申告書付表から転記_有効チェック) {
                //確定申告書付表から転記する場合は初期フォーカスをチェックボックスに
                確定申告書付表から転記.Focusable = true;
                確定申告書付表から転記.Focus();
            } else {
                //区分リストからフォーカスを始めて入力欄までを維持しながら移動する
                区分.Focus();
                // Focusing the combo box and then moving to the next element starts the user on
                // the field after the category list.
                区分.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
            }



        }

        public string Title
        {
            get { return "分離課税の上場株式等の配当所得等金額の計算"; }
        }

        public bool HasHelpAction
        {
            get { return true; }
        }

        public void ExecuteHelpAction()
        {
            _presenter.ShowHelp();
        }

        public void Initialize(IBasePresenter presenter)
        {
            // The presenter itself becomes the DataContext, so XAML bindings target presenter
            // members such as BindData rather than a separate view model.
            _presenter = presenter as IBunriKazeiHaitouShotokuPresenter;
            DataContext = _presenter;
        }

        private void NumBox_LostFocus(object sender, RoutedEventArgs e)
        {
            _presenter.Calculate();
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.RemoveChildsBindings<DependencyObject>();
            this.RemoveChildren();
        }

        #region Events
        private void 確定申告書付表から転記_Checked(object sender, RoutedEventArgs e)
        {
            _presenter.Calculate();
        }

        private void 確定申告書付表から転記_UnChecked(object sender, RoutedEventArgs e)
        {
            _presenter.Calculate();
        }

        private void EditableComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            _presenter.Calculate();

        }
        #endregion

    }
}
