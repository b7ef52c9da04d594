/*
 * Hosts the dependant-input window and hands all decisions to the presenter. Initialize sets the
 * model as DataContext, registers itself as the presenter's View and initialises both grid
 * controls. ShowView then sets the owner, lets the presenter fill the model and blocks in
 * ShowDialog. F1 is bound through a class-wide routed command that calls the presenter's ShowHelp.
 * The OK button maps the presenter's SaveResult onto DialogResult, and Enter moves focus to OK
 * unless a combo-box drop-down is open. The file also defines a converter that inverts the
 * standard boolean-to-visibility mapping.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Obtato.Kyuyo.Common.Utilities;
using Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog;
using System.Windows.Navigation;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    public partial class FuyoInputDialogView : Window, IFuyoInputDialogView
    {
        #region 初期化
        public static RoutedCommand F1Command { get; private set; }

        /// <summary>
        /// The static constructor registers one class-level command binding shared by every
        /// instance, which is why its handlers are static and must recover the window from the
        /// sender.
        /// </summary>
        static FuyoInputDialogView()
        {
            F1Command = new RoutedCommand("F1", typeof(FuyoInputDialogView));

            CommandBinding f1CmdBinding = new CommandBinding();
            f1CmdBinding.Command = F1Command;
            f1CmdBinding.Executed += f1CmdBinding_Executed;
            // CanExecute always reports true, so F1 help is available whatever control has focus.
            f1CmdBinding.CanExecute += AlwaysCanExecute;
            CommandManager.RegisterClassCommandBinding(typeof(FuyoInputDialogView), f1CmdBinding);
        }
        #endregion 初期化

        #region パブリックメソッド

        public FuyoInputDialogView()
        {
            InitializeComponent();

            SetInputBindings();
        }

        /// <summary>
        /// キーボードバインディングを設定する
        /// </summary>
        /// 
        protected void SetInputBindings()
        {
            // Each instance adds its own key gesture for plain F1, which raises the
            // class-registered command.
            KeyBinding f1Binding = new KeyBinding(F1Command, Key.F1, ModifierKeys.None);
            InputBindings.Add(f1Binding);
        
        }
        #endregion パブリックメソッド

        #region コントロールイベント処理

        private static void AlwaysCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private static void f1CmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            (sender as FuyoInputDialogView).ExecF1Command();
        }

        protected void ExecF1Command()
        {
            this.presenter.ShowHelp();
        }

        /// <summary>
        /// Stays null until Initialize runs, so every handler that uses it requires Initialize to
        /// have been called first.
        /// </summary>
        protected IFuyoInputDialogPresenter presenter;


        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // URLを取得する
            string url = e.Uri.AbsoluteUri;
            presenter.NavigateUrl(url);

        }
        #endregion

        #region インタフェースメソッド

        public XamDataGrid DependantsDataGrid
        {
            get { return this.扶養親族情報Ctrl.DependantsDataGrid; }
        }

        public XamDataGrid DepRetirementsDataGrid
        {
            get { return this.退職手当_扶養親族情報Ctrl.DepRetirementsDataGrid; }
        }

        public Record SelectedRecord
        {
            get { return this.扶養親族情報Ctrl.SelectedRecord; }
        }

        public Record SelectedRecordDepRetirement
        {
            get { return this.退職手当_扶養親族情報Ctrl.SelectedRecordDepRetirement; }
        }

        /// <summary>
        /// Must run before ShowView. The DataContext is set first so bindings resolve against the
        /// model, and the child controls are initialised last, after presenter.View points at this
        /// window, because they take both the presenter and the window.
        /// </summary>
        public void Initialize(IFuyoInputDialogPresenter presenter)
        {
            this.presenter = presenter;
            this.DataContext = presenter.FuyoInputDialogModel;

            this.presenter.View = this;
            this.扶養親族情報Ctrl.Initialize(this.presenter, this);
            this.退職手当_扶養親族情報Ctrl.Initialize(this.presenter, this);
        }

        public void SelectTabItemDepRetirement(IFuyoInputDialogPresenter presenter)
        {
           this.TabItemDepRetirement.IsSelected = true;
        }

        /// <summary>ウィンドウを表示する。</summary>
        /// <param name="ownerWindow">オーナーウィンドウ。</param>
        /// <returns>ダイアログのResult。</returns>
        public bool? ShowView(System.Windows.Window ownerWindow)
        {
            // presenter.Show runs before ShowDialog so the model is populated before the window
            // first renders. ShowDialog returns the DialogResult set by the OK or Cancel handler.
            this.Owner = ownerWindow;
            presenter.Show();
            return ShowDialog();
        }

        #endregion インタフェースメソッド

        #region イベント

        #region ツールボタンのイベント

        // 決定
        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            SaveResult result = presenter.Save();

            // Canceled returns without touching DialogResult, so the window stays open. Saved and
            // NotSaved both fall through.
            switch (result)
            {
                case SaveResult.Canceled:
                    return;
                case SaveResult.Saved:
                    break;
                case SaveResult.NotSaved:
                    break;
                default:
                    break;
            }

            //前年度情報取込からくると、H21はモーダレスで最初からNENCHO のIsVisible==falseだが、SYOKU05はモーダルで最初からModelがIsVisible==trueである為分岐が必要。サンプル参照
            if (this.IsVisible)
            {
                // Setting DialogResult closes the window. Only Saved yields true, so NotSaved
                // closes it with false.
                DialogResult = (result == SaveResult.Saved);
            }
        }

        // 中止
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            // The model's Cancel runs before the window closes with a false result.
            presenter.Cancel();
            DialogResult = false;
        }

        // ヘルプ
        private void helpButton_Click(object sender, RoutedEventArgs e)
        {
            presenter.ShowHelp();
        }
        #endregion

        #endregion イベント

        #region 入力フォーカスの制御
        /// <summary>
        /// EnterKey 押下時に OK ボタンへフォーカスを移す。
        /// ・ドロップダウンが開いているときは、移さない。
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only focus moves; the key event is not marked handled, so Enter keeps routing after
            // focus reaches the OK button.
            if (e.Key == Key.Return && IsAllDropDownClose())
            {
                okButton.Focus();
            }
        }
        #region AllDropDownClosed

        #region コンボボックスのドロップダウンが開いていないかを確認する
        private bool IsAllDropDownClose()
        {
            // Searches every ComboBox among the window's visual descendants, and the first open
            // drop-down found stops the search with false.
            foreach (var comboBox in VisualUtility.FindVisualChilds<ComboBox>(this))
            {
                if (comboBox.IsDropDownOpen)
                {
                    return false;
                }
            }
            return true;

        }
        #endregion

        #endregion

        /// <summary>
        /// ダイアログ起動時に、どれもフォーカスされている状態から
        /// ダイアログを起動しフォーカス位置が定まっていない為指定する
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Gives the window a fixed starting focus on this check box when it loads.
            checkBox_扶養親族等の詳細設定を行う.Focus();

        }
        #endregion
    }

    /// <summary>
    /// Runs the value through WPF's BooleanToVisibilityConverter and inverts the result. For
    /// example, true becomes Visible and then Collapsed, while false becomes Collapsed and then
    /// Visible. A result that is not a Visibility at all is returned as Collapsed.
    /// </summary>
    public class ReversalBooleanToVisibilityConverter : System.Windows.Data.IValueConverter
    {
        //TrueでCollapse、Falseで表示。変換できない場合はCollapse。

        #region IValueConverter メンバ

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //TargetTypeにBooleanToVisibilityConverterの引数をわたし、呼出
            System.Windows.Controls.BooleanToVisibilityConverter btvConverter = new System.Windows.Controls.BooleanToVisibilityConverter();
            var visible = btvConverter.Convert(value, targetType, parameter, culture);

            //BooleanToVisibility変換後に逆変換する
            if (!(visible is System.Windows.Visibility))
            {
                return System.Windows.Visibility.Collapsed;
            }
            else if ((System.Windows.Visibility)visible == System.Windows.Visibility.Visible)
            {
                return System.Windows.Visibility.Collapsed;
            }
            else
            {
                return System.Windows.Visibility.Visible;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Conversion back is not supported, so this converter can only be used in one-way
            // bindings.
            throw new NotImplementedException();
        }

        #endregion
    }
}
