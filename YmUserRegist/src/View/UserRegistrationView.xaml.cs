/*
 * Hosts the registration wizard window. It creates the view model from the serial and listens to
 * its Next, Prev, Regist and RegistErr events, turning each reported RegState into a named
 * storyboard plus an initial focus target. Every visual change is started on a short-lived thread
 * that marshals back to the application dispatcher, so the work runs on the UI thread after the
 * raising handler returns. Loaded hands the native window handle to the view model, and Unloaded
 * detaches the four handlers. Closing is gated on the view model's IsExecRegist and Progress, and
 * the progress GIF is loaded or released as its host's visibility changes.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Obtato.UserRegistration.ViewModel;
using Obtato.UserRegistration.Common;
using Obtato.UserRegistration.Common.OpeLog;
using System.Drawing;
using System.Threading;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using System.Windows.Controls;

namespace Obtato.UserRegistration.View
{
    /// <summary>
    /// UserRegistrationView.xaml の相互作用ロジック
    /// </summary>
    public partial class UserRegistrationView : Window
    {
        public UserRegistrationView(string serial)
        {
            // The view model is built before InitializeComponent, so DataContext is already set
            // when the markup loads; the serial is passed through unchanged.
            var vm = new UserRegistrationViewModel(serial);
            // These four subscriptions are undone in Window_Unloaded, so any handler added here
            // must also be removed there.
            vm.Next += vm_Next;
            vm.Prev += vm_Prev;
            vm.Regist += vm_Regist;
            vm.RegistErr += vm_RegistErr;
            DataContext = vm;

            InitializeComponent();
            // Runs after InitializeComponent because it uses the header element created by the
            // markup.
            InitializeControls();
        }

        /// <summary>
        /// ウィンドウロードイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The native handle exists only once the window has a source, which is why it is read
            // in Loaded rather than in the constructor.
            WindowInteropHelper helper = new WindowInteropHelper(this);
            var vm = DataContext as UserRegistrationViewModel;
            // This relies on DataContext still being the UserRegistrationViewModel set in the
            // constructor; any other DataContext makes the cast yield null and this line throw.
            vm.Parent = helper.Handle;
        }

        /// <summary>
        /// ウィンドウアンロードイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as UserRegistrationViewModel;
            vm.Next -= vm_Next;
            vm.Prev -= vm_Prev;
            vm.Regist -= vm_Regist;
            vm.RegistErr -= vm_RegistErr;
        }

        /// <summary>
        /// コントロールの初期化を行います。
        /// </summary>
        private void InitializeControls()
        {
            // Pressing the left button on the header lets the user drag the window; DragMove needs
            // that button to be down, which this event guarantees.
            header.PreviewMouseLeftButtonDown += (param0, param1) =>
            {
                DragMove();
            };
        }

        /// <summary>
        /// 次へボタンイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vm_Next(object sender, EventArgs e)
        {
            // The view model reports the state by passing a boxed RegState as sender; any other
            // sender gives null and the handler does nothing.
            var state = sender as RegState?;
            if (state != null)
            {
                // Each case starts the storyboard named next plus the state, e.g. Contact starts
                // nextContact; Begin, Complete and None have no case, so no animation runs.
                switch (state)
                {
                    case RegState.Registration:
                        AnimationStart("nextRegistration");
                        break;
                    case RegState.Contact:
                        AnimationStart("nextContact");
                        break;
                    case RegState.Enquete:
                        AnimationStart("nextEnquete");
                        break;
                    case RegState.OptionalEnquete_1:
                        AnimationStart("nextOptionalEnquete_1");
                        break;
                    case RegState.OptionalEnquete_2:
                        AnimationStart("nextOptionalEnquete_2");
                        break;
                    case RegState.Confirm:
                        AnimationStart("nextConfirm");
                        break;
                }
                // Focus is still requested for the reported state even when no storyboard matched.
                initialFocus(state.Value);
            }
        }

        /// <summary>
        /// 前へボタンイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vm_Prev(object sender, EventArgs e)
        {
            var state = sender as RegState?;
            if (state != null)
            {
                // The same mapping with the prev prefix; here Begin has a storyboard, while
                // Confirm, Complete and None do not.
                switch (state)
                {
                    case RegState.Begin:
                        AnimationStart("prevBegin");
                        break;
                    case RegState.Registration:
                        AnimationStart("prevRegistration");
                        break;
                    case RegState.Contact:
                        AnimationStart("prevContact");
                        break;
                    case RegState.Enquete:
                        AnimationStart("prevEnquete");
                        break;
                    case RegState.OptionalEnquete_1:
                        AnimationStart("prevOptionalEnquete_1");
                        break;
                    case RegState.OptionalEnquete_2:
                        AnimationStart("prevOptionalEnquete_2");
                        break;
                }
                initialFocus(state.Value);
            }
        }

        /// <summary>
        /// 登録処理が正常に行われた時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vm_Regist(object sender, EventArgs e)
        {
            /* コントロールの表示状態は別途アニメーション処理にて行われる。
             * ウィンドウサイズ、位置が切り替わるので、先に数値と更新処理をセットしておく
             */
            Action act = () =>
            {
                // The window grows to 1018 by 710 and moves left by 109 and up by 55, clamped at
                // zero: with Left 80, 80 - 109 = -29 so Left becomes 0; with Left 300 it becomes
                // 191.
                Width = 1018;
                Height = 710;
                Left = Left - 109 <= 0 ? 0 : Left - 109;
                Top = Top - 55 <= 0 ? 0 : Top - 55;
            };

            // 別スレッドから更新すると表示が崩れるので、UIスレッドから更新
            var th = new Thread(() =>
            {
                // On this new thread CheckAccess is false, so the resize goes through Invoke and
                // runs on the UI thread once it is free; the worker thread blocks until then.
                Dispatcher disp = Application.Current.Dispatcher;
                if (disp.CheckAccess())// UIスレッドからの場合
                {
                    act.Invoke();
                }
                else
                {
                    disp.Invoke(act);
                }
            });
            // The thread is started and not joined, so vm_Regist returns at once.
            th.Start();
        }

        /// <summary>
        /// 登録処理でエラーが発生した時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vm_RegistErr(object sender, EventArgs e)
        {
            var state = sender as RegState?;
            if (state != null)
            {
                // The error path uses the regist prefix, e.g. Enquete starts registEnquete;
                // Confirm, Complete and None start no storyboard.
                switch (state)
                {
                    case RegState.Begin:
                        AnimationStart("registBegin");
                        break;
                    case RegState.Registration:
                        AnimationStart("registRegistration");
                        break;
                    case RegState.Contact:
                        AnimationStart("registContact");
                        break;
                    case RegState.Enquete:
                        AnimationStart("registEnquete");
                        break;
                    case RegState.OptionalEnquete_1:
                        AnimationStart("registOptionalEnquete_1");
                        break;
                    case RegState.OptionalEnquete_2:
                        AnimationStart("registOptionalEnquete_2");
                        break;
                }
                initialFocus(state.Value);
            }
        }

        /// <summary>
        /// アニメーションを開始します。
        /// </summary>
        /// <param name="name"></param>
        private void AnimationStart(string name)
        {
            Action act = () =>
            {
                // FindResource throws when no resource has this key, and the as-cast gives null
                // for a non-Storyboard resource, so every name passed in must be a Storyboard
                // resource reachable from this window.
                Storyboard sb = FindResource(name) as Storyboard;
                sb.Begin();
            };
            // The same deferral as in vm_Regist: the storyboard is begun on the UI thread after
            // the caller has returned.
            var th = new Thread(() =>
            {
                Dispatcher disp = Application.Current.Dispatcher;
                if (disp.CheckAccess())// UIスレッドからの場合
                {
                    act.Invoke();
                }
                else
                {
                    disp.Invoke(act);
                }
            });
            th.Start();
        }

        /// <summary>
        /// 指定のコントロールに初期フォーカスを設定します。
        /// </summary>
        /// <param name="state"></param>
        private void initialFocus(RegState state)
        {
            string controlName;
            string focusControlName;
            // Only Registration, Contact and Enquete name a focus target. The optional enquete
            // pages and Confirm have empty names and other states get null, so for them only the
            // Confirm scroll reset can happen.
            switch (state)
            {
                default:
                    controlName = null;
                    focusControlName = null;
                    break;
                case RegState.Registration:
                    controlName = "Registration";
                    focusControlName = "ObtatoIDText";
                    break;
                case RegState.Contact:
                    controlName = "Contact";
                    focusControlName = "PostText1";
                    break;
                case RegState.Enquete:
                    controlName = "Enquete";
                    focusControlName = "Type";
                    break;
                case RegState.OptionalEnquete_1:
                    controlName = "OptionalEnquete";
                    focusControlName = "";
                    break;
                case RegState.OptionalEnquete_2:
                    controlName = "OptionalEnquete2";
                    focusControlName = "";
                    break;
                case RegState.Confirm:
                    controlName = "Confirm";
                    focusControlName = "";
                    break;
            }

            Action act = () =>
            {
                // Both names must be non-empty, so pages with an empty focus name skip focusing
                // entirely.
                if (!string.IsNullOrEmpty(controlName) && !string.IsNullOrEmpty(focusControlName))
                {
                    UserControl control = FindName(controlName) as UserControl;
                    if (control != null)
                    {
                        Action focusing = () => { };
                        var conf = control.FindName(focusControlName);
                        if (conf == null)
                        {
                            return;
                        }

                        Type type = conf.GetType();
                        // Types are compared exactly, so a subclass of ValidationTextBox,
                        // ValidationComboBox or CheckBox is not matched; it falls to the final
                        // else and focus stays unchanged.
                        if (type.Equals(typeof(ValidationTextBox)))
                        {
                            // The element is looked up again and cast to TextBox; if that cast
                            // fails, the action returns without focusing.
                            var textbox = control.FindName(focusControlName) as TextBox;
                            if (textbox == null)
                            {
                                return;
                            }
                            focusing = () =>
                            {
                                // Both logical focus and keyboard focus are set on the same
                                // control.
                                textbox.Focus();
                                System.Windows.Input.Keyboard.Focus(textbox);
                            };
                        }
                        else if (type.Equals(typeof(ValidationComboBox)))
                        {
                            var comboBox = control.FindName(focusControlName) as ComboBox;
                            if (comboBox == null)
                            {
                                return;
                            }
                            focusing = () =>
                            {
                                comboBox.Focus();
                                System.Windows.Input.Keyboard.Focus(comboBox);
                            };
                        }
                        else if (type.Equals(typeof(CheckBox)))
                        {
                            var checkBox = control.FindName(focusControlName) as CheckBox;
                            if (checkBox == null)
                            {
                                return;
                            }
                            focusing = () =>
                            {
                                checkBox.Focus();
                                System.Windows.Input.Keyboard.Focus(checkBox);
                            };
                        }
                        else
                        {
                            return;
                        }

                        /* フォーカスを手動で制御したいので、
                         * 単純にFocus()だと上手く動かない事がある 
                         */
                        var dt = new DispatcherTimer();
                        // A one-shot 100 ms timer: the Tick handler stops it first, so focusing
                        // runs once, after the page change has had time to render.
                        dt.Interval = new TimeSpan(0, 0, 0, 0, 100);
                        dt.Tick += (t, ea) =>
                        {
                            dt.Stop();
                            // The timer was created on the UI thread, so Tick already runs there
                            // and this Invoke executes focusing directly.
                            Dispatcher.Invoke(focusing, System.Windows.Threading.DispatcherPriority.Normal);
                        };
                        dt.Start();
                    }
                }

                /* 実行完了ページはスクロール位置を初期表示に戻す
                 */
                if (state == RegState.Confirm)
                {
                    Action scrolling = () =>
                    {
                        // In this branch controlName is Confirm, so the lookup finds that page and
                        // resets its element named scroll to the top.
                        UserControl scrollControl = FindName(controlName) as UserControl;
                        if (scrollControl == null)
                        {
                            return;
                        }
                        var scroll = scrollControl.FindName("scroll") as ScrollViewer;
                        if (scroll == null)
                        {
                            return;
                        }
                        scroll.ScrollToVerticalOffset(0);
                    };

                    /* 別スレッドから切り替わるのでTimer等で待たないと描画が追い付かない
                     * ことがある
                     */
                    var dt = new DispatcherTimer();
                    // A second one-shot 100 ms delay that is independent of the focus timer.
                    dt.Interval = new TimeSpan(0, 0, 0, 0, 100);
                    dt.Tick += (t, ea) =>
                    {
                        dt.Stop();
                        Dispatcher.Invoke(scrolling, System.Windows.Threading.DispatcherPriority.Normal);
                    };
                    dt.Start();
                }
            };
            var th = new Thread(() =>
            {
                // The work is marshalled to the UI thread because FindName, focus calls and the
                // DispatcherTimer ticks must all happen on that thread.
                Dispatcher disp = Application.Current.Dispatcher;// WindowのDispatcherを取得。
                if (disp.CheckAccess())
                {
                    act();//直接実行
                }
                else
                {
                    disp.Invoke(act);//処理をディスパッチャに追加。
                }
            });
            th.Start();//スレッド起動
        }

        /// <summary>
        /// 閉じるボタンイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            // Close raises Window_Closing, so the same guards and confirmation apply to this
            // button.
            Close();
        }

        /// <summary>
        /// ウィンドウの閉じるボタンイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var vm = DataContext as UserRegistrationViewModel;
            if (vm == null) { return; }

            // 通信中ウインドウクローズ時は終了メッセージ出力せず、クローズ無効
            if (!vm.IsExecRegist)
            {
                // Closing is refused, without any message, whenever IsExecRegist is false.
                e.Cancel = true;
                return;
            }

            // ログイン画面へ遷移
            if (vm.Progress == RegState.Complete)
            {
                // When Progress is Complete, closing runs the view model's LoginCommand and writes
                // the log with no confirmation prompt, and the window then closes.
                vm.LoginCommand.Execute();
                // The log detail is the state name found by index. RegState uses the default
                // values 0 to 8 in declaration order, so Complete, which is 7, maps to the name
                // Complete; reordering the members or numbering them explicitly breaks this
                // lookup.
                OpeLogger18.Instance.WriteOperationLog("URG000-010",
                    Enum.GetNames(typeof(RegState))[(int)vm.Progress]);
                return;
            }

            // 確認メッセージ
            if (MessageBox.Show(Properties.Resources.MSG506, "ソラユーザー登録",
                MessageBoxButton.YesNo, MessageBoxImage.Asterisk)
                == MessageBoxResult.No)
            {
                // Answering No keeps the window open and writes no log; Yes falls through to the
                // log below and the close goes ahead.
                e.Cancel = true; // クローズ無効
                return;
            }
            OpeLogger18.Instance.WriteOperationLog("URG000-010",
                Enum.GetNames(typeof(RegState))[(int)vm.Progress]);
        }

        /// <summary>
        /// 可視状態が変更した際に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressHost_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Bitmap image;
            var ctrl = ProgressChild;
            bool flg;
            // NewValue is the boxed IsVisible bool, whose ToString gives True or False, which
            // TryParse accepts; a value that cannot be parsed clears the image.
            if (bool.TryParse(e.NewValue.ToString(), out flg))
            {
                if (flg)
                {
                    // Each time the host becomes visible, the GIF is read afresh from the assembly
                    // resource and a new Bitmap is assigned; hiding only sets Image to null.
                    var stream =
                        Application.GetResourceStream(
                            new Uri("/YmUserRegist;component/Resources/myportal_server_wait.gif", UriKind.Relative));
                    // Image.FromStream needs its stream for the image's lifetime, and this stream
                    // is left open.
                    image = System.Drawing.Image.FromStream(stream.Stream) as Bitmap;
                    ctrl.Image = image;
                }
                else
                {
                    ctrl.Image = null;
                }
            }
            else
            {
                ctrl.Image = null;
            }
        }
    }
}
