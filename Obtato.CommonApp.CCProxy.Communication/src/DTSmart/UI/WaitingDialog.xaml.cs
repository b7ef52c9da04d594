/*
 * Waiting window that blocks Alt+F4, starts with its relation button disabled, and gives its
 * window handle to a WaitingViewModel on load. A message hook, added once the HWND exists, filters
 * system key presses. SetFocusToButton either focuses a button at once or waits, through
 * visibility and enabled events, until the button can take focus. The Invoke helpers let other
 * threads run code on this window's dispatcher.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using System . Reflection ;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI
{
    /// <summary>
    /// WaitingDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class WaitingDialog : Window
    {
        #region メンバー変数
        //ウインドウ制御用
        private static readonly int WM_SYSKEYDOWN = 0x0104;		//WM_SYSKEYDOWN
        private static readonly int VK_F4 = 0x73;				//F4キー
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WaitingDialog()
        {
            InitializeComponent();

            header.MouseLeftButtonDown += (sender, e) =>
            {
                DragMove();
            };

            Title = (StaticString.Dialog_Caption);
            BtnRelation.IsEnabled = false;
            ShowInTaskbar = false;
        }

        #region RI用メソッド
        public void Invoke(Action act)
        {
            this.Dispatcher.Invoke(act);
        }

        public T Invoke<T>(Func<T> act)
        {
            return this.Dispatcher.Invoke(act);
        }
        #endregion

        /// <summary>
        /// Here Parent is set to this window's own handle; the cast requires DataContext to be a
        /// WaitingViewModel before loading.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //ウィンドウハンドルを取得
            WindowInteropHelper windowInteropHelper = new WindowInteropHelper(this);
            ((WaitingViewModel)DataContext).Parent = windowInteropHelper.Handle;

            //フォーカスの外枠をデフォルトにする
            typeof(KeyboardNavigation).GetProperty("AlwaysShowFocusVisual", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true, null);
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SourceInitialized is the first point where the HWND exists, so the hook cannot be added
        /// earlier, for example in the constructor.
        /// </summary>
        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            System.Windows.Interop.WindowInteropHelper hwnd = new System.Windows.Interop.WindowInteropHelper(this);
            //フックプロシージャの追加
            System.Windows.Interop.HwndSource.FromHwnd(hwnd.Handle).AddHook(WndProc);
        }

        /// <summary>
        /// Setting handled stops WPF's default handling of that key, so the system close never
        /// starts; every other message passes on with handled left false.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            //メッセージを取得
            if (msg == WM_SYSKEYDOWN && wParam.ToInt32() == VK_F4)
            {
                //Alt + F4の操作を無効とする
                handled = true;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// ボタンにフォーカスを合わせる
        /// 見えないかボタンが押せない場合は可視状態が変化したらフォーカスを合わせる
        /// </summary>
        /// <param name="btn">フォーカスを合わせたいボタン</param>
        public void SetFocusToButton(Button btn)
        {
            if (btn == null)
            {
                return;
            }

            // Focus only works on a visible, enabled button; otherwise both change events are
            // subscribed and Btn_PropertyChanged retries later.
            if (btn.IsVisible && btn.IsEnabled)
            {
                btn.Focus();
            }
            else
            {
                btn.IsVisibleChanged += Btn_PropertyChanged;
                btn.IsEnabledChanged += Btn_PropertyChanged;
            }
        }

        /// <summary>
        /// 可視か有効が変化したボタンにフォーカスを合わせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_PropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Button btn = sender as Button;
            if (btn == null)
            {
                return;
            }

            // Both conditions must hold. For example, a button made visible while still disabled
            // leaves the handlers attached and waits for the enabled change.
            if (btn.IsVisible == false || btn.IsEnabled == false)
            {
                return;
            }

            // Focus is posted at Input priority so it runs after the current property change
            // finishes; both handlers are removed once focus is set.
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                btn.Focus();
                btn.IsVisibleChanged -= Btn_PropertyChanged;
                btn.IsEnabledChanged -= Btn_PropertyChanged;
            }), System.Windows.Threading.DispatcherPriority.Input);
        }
    }
}
