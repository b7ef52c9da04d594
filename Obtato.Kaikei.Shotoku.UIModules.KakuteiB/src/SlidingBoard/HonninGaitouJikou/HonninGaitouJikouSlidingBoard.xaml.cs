/*
 * WPF sliding board for the self, spouse and relatives section, driven by a presenter passed to
 * Initialize. Initialize binds DataContext once to the presenter's BindData, and every binding
 * source update calls Calculate so the error flags stay current. Commit recalculates and then
 * checks, in this order: a missing cause, spouse deduction together with a spouse employee, and a
 * missing spouse name or birthdate, else a missing dependent one. Each failed check shows a
 * message, moves focus to the field at fault and keeps the board open; only a clean pass reaches
 * Save. OnLoad and GetScrollTarget use SetFocus配偶者扶養親族 to steer first focus and scrolling to the
 * spouse or relatives section.
 */
#region NameSpaces

using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

#endregion //NameSpaces

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonninGaitouJikou
{
    /// <summary>
    ///本人、配偶者、親族に関する事項スライディングボード
    /// </summary>
    public partial class HonninGaitouJikouSlidingBoard : SlidingBoardCtrlBase, IHonninGaitouJikouView, IRequestableContent, IBoardContent
    {
        #region Private Members
        
        /// <summary>
        /// Used both as the caption of every message box and as Title.
        /// </summary>
        private const string TITLE = "本人、配偶者、親族に関する事項";
        private IHonninGaitouJikouPresenter _presenter;

        #endregion //Fields

        #region Constructors

        public HonninGaitouJikouSlidingBoard()
        {
            this.InitializeComponent();
        }

        #endregion //Constructors

        #region IBaseView Members

        /// <summary>
        /// DataContext is set to the object BindData holds now; later reassignments of BindData by
        /// Calculate do not change it.
        /// </summary>
        public void Initialize(IBasePresenter presenter)
        {
            //ここでPresenterのBindDataを使って
            //BindingするのでIViewにプロパティではなく、初期化メソッドを使う
            _presenter = presenter as IHonninGaitouJikouPresenter;
            this.DataContext = this._presenter.BindData;
        }

        //寡婦区分未選択
        private void ShowMSG_KB_00050()
        {
            _messageBox.Show(Window.GetWindow(this), 
                "［寡婦、ひとり親控除］の［要因］が選択されていません。\n「寡婦控除」または「ひとり親控除」を選択する場合は、必ず［要因］を選択してください。", 
                TITLE, 
                MessageBoxButton.OK, 
                MessageBoxImage.Hand);
        }

        //警告！配偶者、扶養親族　氏名未入力
        private MessageBoxResult ShowMSG_KB_00051()
        {
            // No is the default button, and Commit treats any answer other than Yes as staying
            // open.
            return _messageBox.Show(Window.GetWindow(this),
                "配偶者または扶養親族に対する控除を受けるには、氏名と生年月日を入力する必要があります。\nこのまま閉じてよろしいですか？",
                TITLE,
                MessageBoxButton.YesNo,
                MessageBoxImage.Exclamation,
                MessageBoxResult.No);
        }

        private void ShowMSG_KB_00052()
        {
            _messageBox.Show(Window.GetWindow(this),
                "配偶者（特別）控除と事業専従者控除は同時に受けることができません。\n入力内容を見直してください。",
                TITLE,
                MessageBoxButton.OK,
                MessageBoxImage.Hand);
        }

        /// <summary>
        /// Removes bindings and child elements from the visual tree when the board closes.
        /// </summary>
        private void UserControl_Closed(object sender, EventArgs e)
        {
            //リソースの開放
            VisualUtility.RemoveChildsBindings<DependencyObject>(this);
            VisualUtility.RemoveChildren(this);
        }

        #endregion // IBaseView Members

        #region SlidingBoardCtrlBase members

        /// <summary>
        /// Returns false to keep the board open and true only after Save has run.
        /// </summary>
        public bool Commit()
        {
            // Commit is refused while another message box is showing.
            if (_messageBox.IsShowing == true)
            {
                //他のダイアログボックスが開かれているときが来た
                return false;
            }

            FocusUtility.ForceFocus(this);

            //今後の入力チェック用にモデルに取り込む
            _presenter.Calculate();

            //寡婦区分未選択
            if (_presenter.要因未選択エラー == true)
            {
                ShowMSG_KB_00050();
                要因ComboBox.Focus();
                return false;
            }

            // Checked before the name and birthdate prompts, so this conflict blocks closing even
            // when the user would accept a missing name.
            if (_presenter.ErrorCheck専従者控除夫妻あり() == true)
            {
                ShowMSG_KB_00052();
                配偶者氏名TextBox.Focus();
                return false;
            }

            //配偶者、扶養親族氏名未入力
            if (_presenter.配偶者氏名生年月日エラー != null)
            {
                if (ShowMSG_KB_00051() != MessageBoxResult.Yes)
                {
                    // When only the name was entered the birthdate box gets focus; in every other
                    // error case the name box does.
                    if (_presenter.配偶者氏名生年月日エラー.氏名生年月日設定エラー == 氏名生年月日設定エラー.氏名にのみ入力あり)
                    {
                        FocusUtility.ForceFocus(配偶者生年月日TextBox);
                    }
                    else
                    {
                        配偶者氏名TextBox.Focus();
                    }

                    return false;
                }
            }
            else if (_presenter.扶養親族氏名生年月日エラー != null)
            {
                if (ShowMSG_KB_00051() != MessageBoxResult.Yes)
                {
                    // Finds the row container for the dependent reported by the error, by its
                    // index, so the named parts inside that row can be focused.
                    var container = 親族List.ItemContainerGenerator.ContainerFromIndex(_presenter.扶養親族氏名生年月日エラー.Index) as ContentPresenter;
                    if (_presenter.扶養親族氏名生年月日エラー.氏名生年月日設定エラー == 氏名生年月日設定エラー.氏名にのみ入力あり)
                    {
                        FocusUtility.ForceFocus(container.FindVisualChildByName<DateBox>("PART_生年月日"));
                    }
                    else
                    {
                        container.FindVisualChildByName<LimitTextBox>("PART_氏名").Focus();
                    }

                    return false;
                }
            }

            _presenter.Save();

            return true;
        }

        public void Cancel()
        {
            //スライディングボードの呼び出し元は
            //開いたときにスライディングボードの
            //閉じるイベントにたいして処理しているので、
            //ここでは必要ない
            //異常終了しない表のスライディングボードは
            //スライディングボードの閉じるイベントを挟まずに呼び出し元に
            //制御が戻るようになるため
        }

        /// <summary>
        /// Tries the widow/single-parent combo first and falls back to the disability combo when
        /// Focus returns false; when the flag is set, focus then moves to the spouse name, or to
        /// the first dependent's name if that fails.
        /// </summary>
        public void OnLoad()
        {
            if (本人該当事項寡婦ひとり親控除ComboBox.Focus() == false)
            {
                本人該当事項障害者区分ComboBox.Focus();
            }

            if (_presenter.SetFocus配偶者扶養親族 == true)
            {
                if (配偶者氏名TextBox.Focus() == false)
                {
                    var container = 親族List.ItemContainerGenerator.ContainerFromIndex(0) as ContentPresenter;
                    if (container != null)
                    {
                        container.FindVisualChildByName<LimitTextBox>("PART_氏名").Focus();
                    }
                }
            }
        }

        public event EventHandler<CancelEventArgs> RequestSlideOut;

        /// <summary>
        /// Raises RequestSlideOut with a CancelEventArgs whose Cancel starts as true.
        /// </summary>
        protected void OnRequestSlideOut()
        {
            if (RequestSlideOut != null)
            {
                RequestSlideOut(this, new CancelEventArgs(true));
            }
        }

        public string Title
        {
            get { return TITLE; }
        }

        /// <summary>
        /// Help is always offered; ExecuteHelpAction passes it to the presenter.
        /// </summary>
        public bool HasHelpAction
        {
            get { return true; }
        }

        public void ExecuteHelpAction()
        {
            _presenter.ShowHelp();
        }

        #endregion //advanceCtrlBase members

        #region HyperLinkイベント

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            //開いているダイアログを無効とする
            if (_messageBox.IsShowing == true)
            {
                return;
            }
            
            //リンクを起動させる
            var link = sender as Hyperlink;
            // OriginalString passes the link target as written, not a normalized form.
            _presenter.ShowUri(link.NavigateUri.OriginalString);
        }

        #endregion //HyperLinkイベント

        #region Bindingイベント

        /// <summary>
        /// Every update from a binding to its source recalculates, so the error properties Commit
        /// reads stay current.
        /// </summary>
        private void Binding_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            //Modelへの値渡しのつど
            _presenter.Calculate();
        }

        //最初はフォーカスが入らない
        private void EditableComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            var combo = sender as EditableComboBox;
            var control = combo.FindVisualAnscestor<ContentControlEx>();

            // Focus is handed to the combo only when its enclosing ContentControlEx already has
            // focus at load time.
            if (control.IsFocused)
            {
                combo.Focus();
            }
        }

        #endregion //Bindingイベント

        #region PreviewKeyDownイベント

        //老親等
        private void 老親等_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are always marked handled here, so they do not reach this control.
            var key = e.Key;
            switch (key)
            {
                case Key.Up:
                case Key.Down:
                case Key.Left:
                case Key.Right:
                    e.Handled = true;
                    break;
            }
        }

        private void 配偶者障害者区分_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are only blocked while the control is read-only; otherwise they pass
            // through.
            if ((sender as ContentControlEx).IsReadOnly == true)
            {
                var key = e.Key;
                switch (key)
                {
                    case Key.Up:
                    case Key.Down:
                    case Key.Left:
                    case Key.Right:
                        e.Handled = true;
                        break;
                }
            }
        }
        
        #endregion //PreviewKeyDownイベント

        #region IHasScrollTarget Members
        /// <summary>
        /// スクロールする座標を返す
        /// </summary>
        /// <returns>スクロールする座標を返す</returns>
        public FrameworkElement GetScrollTarget()
        {
            // Returns null when the flag is off; otherwise the spouse section when the spouse is a
            // deduction target, else the relatives section.
            if (_presenter.SetFocus配偶者扶養親族 == true)
            {
                if (((申告書B_ダイアログ本人該当事項等)_presenter.BindData).配偶者.控除対象 == true)
                {
                    return 配偶者に関する事項SlidingBoardSection;
                }
                else
                {
                    return 親族に関する事項SlidingBoardSection;
                }
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
