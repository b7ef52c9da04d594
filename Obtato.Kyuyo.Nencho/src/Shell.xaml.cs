/*
 * Main WPF window. It binds itself to its presenter, turns a fixed set of keyboard shortcuts into
 * routed commands, and handles window closing. The routed commands are registered once per class
 * in the static constructor, and each instance adds key bindings for them. Each command
 * republishes its key gesture as a KeyGestureEvent through the presenter's event aggregator, so
 * other parts of the program can react without holding a reference to the window. Closing is
 * refused while the PCdesk dialog presenter reports that data is being read. The IShellView
 * members forward to the matching Window members.
 */
using System.Windows;
using Microsoft.Practices.Composite.Presentation.Events;
using System.Windows.Input;
using System.ComponentModel;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View;
using log4net;
using Obtato.Kyuyo.Nencho.ModuleInitializer;
using System.Windows.Forms;
using System.Xml.Serialization;
using Obtato.Kyuyo.Nencho.Dialogs;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Microsoft.Win32;
using System.Reflection;

namespace Obtato.Kyuyo.Nencho
{
    /// <summary>
    /// The shell.
    /// </summary>
    public partial class Shell : Window, IShellView
    {
        #region fields
        /// <summary>
        /// The presenter is set once in the constructor. It supplies the container used when
        /// closing and the event aggregator used by every shortcut.
        /// </summary>
        private ShellPresenter _presenter;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Shell"/> class.
        /// </summary>
        public Shell( ShellPresenter presenter )
        {
            InitializeComponent();

            // The presenter gets its View only after InitializeComponent, so by then it refers to
            // a fully built window.
            _presenter = presenter;
            _presenter.View = this;

            // The per-instance key gestures added here only work because the static constructor
            // has already bound the same commands to handlers for the Shell type.
            SetInputBindings();

        }
        #endregion

        #region Event Handlers
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // The close is blocked only when the container returns a presenter and that presenter
            // reports IsDataReading as true. In every other case the close goes ahead.
            PCdeskDialogPresenter presenter = _presenter.Container.Resolve<PCdeskDialogPresenter>();
            if ( presenter != null && presenter.IsDataReading == true )
            {
                // Cancelling keeps the window open. The early return also skips the closing event,
                // so subscribers are never told about a close that does not happen.
                e.Cancel = true;
                return;
            }

            // The closing event is published only on the path where the window really closes.
            _presenter.PublishMainWindowClosingEvent();
            bool isPayrollDataClosing = _presenter.IsPayrollDataClosing;
        }
        #endregion

        #region キーボードショートカット
        /// <summary>
        /// The commands are static and shared by every Shell instance. Their private setters are
        /// assigned only in the static constructor.
        /// </summary>
        public static RoutedCommand Ctrl0Command { get; private set; }
        public static RoutedCommand CtrlNum0Command { get; private set; }
        public static RoutedCommand CtrlAddCommand { get; private set; }
        public static RoutedCommand CtrlOemPlusCommand { get; private set; }
        public static RoutedCommand CtrlSubtractCommand { get; private set; }
        public static RoutedCommand CtrlOemMinusCommand { get; private set; }
        public static RoutedCommand CtrlMCommand { get; private set; }
        public static RoutedCommand CtrlPCommand { get; private set; }
        public static RoutedCommand F1Command { get; private set; }
        public static RoutedCommand F6Command { get; private set; }
        public static RoutedCommand F7Command { get; private set; }

        /// <summary>
        /// Class command bindings are registered once for the Shell type, so every instance handles
        /// these commands without per-instance CommandBindings. The handlers are static, which is
        /// why each one casts the sender back to the Shell that received the command.
        /// </summary>
        static Shell()
        {
            #region キーボードショートカット登録

            Ctrl0Command = new RoutedCommand("Ctrl0", typeof(Shell));
            CommandBinding ctrl0CmdBinding = new CommandBinding(Ctrl0Command, ctrl0CmdBinding_Executed, AlwaysCanExecute);
            CommandManager.RegisterClassCommandBinding(typeof(Shell), ctrl0CmdBinding);

            CtrlNum0Command = new RoutedCommand("CtrlNum0", typeof(Shell));
            CommandBinding ctrlNum0CmdBinding = new CommandBinding(CtrlNum0Command, ctrlNum0CmdBinding_Executed, AlwaysCanExecute);
            CommandManager.RegisterClassCommandBinding(typeof(Shell), ctrlNum0CmdBinding);

            CtrlAddCommand = new RoutedCommand("CtrlAdd", typeof(Shell));
            CommandBinding ctrlAddCmdBinding = new CommandBinding(CtrlAddCommand, ctrlAddCmdBinding_Executed, AlwaysCanExecute);
            CommandManager.RegisterClassCommandBinding(typeof(Shell), ctrlAddCmdBinding);

            CtrlOemPlusCommand = new RoutedCommand("CtrlOemPlus", typeof(Shell));
            CommandBinding ctrlOemPlusCmdBinding = new CommandBinding(CtrlOemPlusCommand, ctrlOemPlusCmdBinding_Executed, AlwaysCanExecute);
            CommandManager.RegisterClassCommandBinding(typeof(Shell), ctrlOemPlusCmdBinding);

            CtrlSubtractCommand = new RoutedCommand("CtrlSubtract", typeof(Shell));
            CommandBinding ctrlSubtractCmdBinding = new CommandBinding(CtrlSubtractCommand, ctrlSubtractCmdBinding_Executed, AlwaysCanExecute);
            CommandManager.RegisterClassCommandBinding(typeof(Shell), ctrlSubtractCmdBinding);

            CtrlOemMinusCommand = new RoutedCommand("CtrlOemMinus", typeof(Shell));
            CommandBinding ctrlOemMinusCmdBinding = new CommandBinding(CtrlOemMinusCommand, ctrlOemMinusCmdBinding_Executed, AlwaysCanExecute);
            CommandManager.RegisterClassCommandBinding(typeof(Shell), ctrlOemMinusCmdBinding);

            CtrlMCommand = new RoutedCommand("CtrlM", typeof(Shell));
            CommandBinding ctrlMCmdBinding = new CommandBinding(CtrlMCommand, ctrlMCmdBinding_Executed, AlwaysCanExecute);
            CommandManager.RegisterClassCommandBinding(typeof(Shell), ctrlMCmdBinding);

            CtrlPCommand = new RoutedCommand("CtrlP", typeof(Shell));
            CommandBinding ctrlPCmdBinding = new CommandBinding(CtrlPCommand, ctrlPCmdBinding_Executed, AlwaysCanExecute);
            CommandManager.RegisterClassCommandBinding(typeof(Shell), ctrlPCmdBinding);

            F1Command = new RoutedCommand("F1", typeof(Shell));
            CommandBinding f1CmdBinding = new CommandBinding(F1Command, f1CmdBinding_Executed, AlwaysCanExecute);
            CommandManager.RegisterClassCommandBinding(typeof(Shell), f1CmdBinding);

            F6Command = new RoutedCommand("F6", typeof(Shell));
            CommandBinding f6CmdBinding = new CommandBinding(F6Command, f6CmdBinding_Executed, AlwaysCanExecute);
            CommandManager.RegisterClassCommandBinding(typeof(Shell), f6CmdBinding);

            F7Command = new RoutedCommand("f7", typeof(Shell));
            CommandBinding f7CmdBinding = new CommandBinding(F7Command, f7CmdBinding_Executed, AlwaysCanExecute);
            CommandManager.RegisterClassCommandBinding(typeof(Shell), f7CmdBinding);

            #endregion
        }

        /// <summary>
        /// The main-keyboard keys and the numeric-keypad keys are separate Key values: D0 versus
        /// NumPad0, OemPlus versus Add, OemMinus versus Subtract. Each pair therefore gets two
        /// bindings and two commands so that both keys work.
        /// </summary>
        protected void SetInputBindings()
        {
            KeyBinding ctrl0KeyBinding = new KeyBinding(Ctrl0Command, new KeyGesture(Key.D0, ModifierKeys.Control));
            this.InputBindings.Add(ctrl0KeyBinding);

            KeyBinding ctrlNum0KeyBinding = new KeyBinding(CtrlNum0Command, new KeyGesture(Key.NumPad0, ModifierKeys.Control));
            this.InputBindings.Add(ctrlNum0KeyBinding);

            KeyBinding ctrlAddKeyBinding = new KeyBinding(CtrlAddCommand, new KeyGesture(Key.Add, ModifierKeys.Control));
            this.InputBindings.Add(ctrlAddKeyBinding);

            KeyBinding ctrlOemPlusKeyBinding = new KeyBinding(CtrlOemPlusCommand, new KeyGesture(Key.OemPlus, ModifierKeys.Control));
            this.InputBindings.Add(ctrlOemPlusKeyBinding);

            KeyBinding ctrlSubtractKeyBinding = new KeyBinding(CtrlSubtractCommand, new KeyGesture(Key.Subtract, ModifierKeys.Control));
            this.InputBindings.Add(ctrlSubtractKeyBinding);

            KeyBinding ctrlOemMinusKeyBinding = new KeyBinding(CtrlOemMinusCommand, new KeyGesture(Key.OemMinus, ModifierKeys.Control));
            this.InputBindings.Add(ctrlOemMinusKeyBinding);

            KeyBinding ctrlMKeyBinding = new KeyBinding(CtrlMCommand, new KeyGesture(Key.M, ModifierKeys.Control));
            this.InputBindings.Add(ctrlMKeyBinding);

            KeyBinding ctrlPKeyBinding = new KeyBinding(CtrlPCommand, new KeyGesture(Key.P, ModifierKeys.Control));
            this.InputBindings.Add(ctrlPKeyBinding);

            // F1, F6 and F7 are bound with no modifier, so a plain key press anywhere in the
            // window raises them.
            KeyBinding f1KeyBinding = new KeyBinding(F1Command, new KeyGesture(Key.F1));
            this.InputBindings.Add(f1KeyBinding);

            KeyBinding f6KeyBinding = new KeyBinding(F6Command, new KeyGesture(Key.F6));
            this.InputBindings.Add(f6KeyBinding);

            KeyBinding f7heyBinding = new KeyBinding(F7Command, new KeyGesture(Key.F7));
            this.InputBindings.Add(f7heyBinding);

            // BrowseBack and BrowseForward are static WPF commands, so clearing their gestures
            // affects the whole application. After this, default navigation keys such as Backspace
            // no longer trigger navigation. The clear repeats for each Shell that is built, which
            // leaves the result unchanged.
            NavigationCommands.BrowseBack.InputGestures.Clear();
            NavigationCommands.BrowseForward.InputGestures.Clear();
        }

        /// <summary>
        /// These shortcuts are never disabled. Any condition on whether a shortcut should act is
        /// left to whoever handles the published event.
        /// </summary>
        private static void AlwaysCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// For a class command binding the sender is the Shell instance that received the command.
        /// The binding is registered only for the Shell type, so the cast matches the type it was
        /// registered for.
        /// </summary>
        private static void ctrl0CmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Shell currentWindow = (Shell)sender;
            currentWindow.ExecCtrl0Command();
        }

        private static void ctrlNum0CmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Shell currentWindow = (Shell)sender;
            currentWindow.ExecCtrlNum0Command();
        }

        private static void ctrlAddCmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Shell currentWindow = (Shell)sender;
            currentWindow.ExecCtrlAddCommand();
        }

        private static void ctrlOemPlusCmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Shell currentWindow = (Shell)sender;
            currentWindow.ExecCtrlOemPlusCommand();
        }

        private static void ctrlSubtractCmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Shell currentWindow = (Shell)sender;
            currentWindow.ExecCtrlSubtractCommand();
        }

        private static void ctrlOemMinusCmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Shell currentWindow = (Shell)sender;
            currentWindow.ExecCtrlOemMinusCommand();
        }

        private static void ctrlMCmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Shell currentWindow = (Shell)sender;
            currentWindow.ExecCtrlMCommand();
        }

        private static void ctrlPCmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Shell currentWindow = (Shell)sender;
            currentWindow.ExecCtrlPCommand();
        }

        private static void f1CmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Shell currentWindow = (Shell)sender;
            currentWindow.ExecF1Command();
        }

        private static void f6CmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Shell currentWindow = (Shell)sender;
            currentWindow.ExecF6Command();
        }

        private static void f7CmdBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Shell currentWindow = (Shell)sender;
            currentWindow.ExecF7Command();
        }

        /// <summary>
        /// Each Exec method rebuilds the same gesture that its key binding uses and publishes it. A
        /// single KeyGestureEvent therefore carries every shortcut, and listeners tell them apart
        /// by the gesture's key and modifiers.
        /// </summary>
        protected void ExecCtrl0Command()
        {
            var arg = new KeyGestureEventArg();
            arg.KeyGesture = new KeyGesture(Key.D0, ModifierKeys.Control);
            _presenter.EventAggregator.GetEvent<KeyGestureEvent>().Publish(arg);
        }

        /// <summary>
        /// Ctrl+NumPad0 is published as its own gesture, separate from Ctrl+0. A listener that
        /// wants both zero keys must match both.
        /// </summary>
        protected void ExecCtrlNum0Command()
        {
            var arg = new KeyGestureEventArg();
            arg.KeyGesture = new KeyGesture(Key.NumPad0, ModifierKeys.Control);
            _presenter.EventAggregator.GetEvent<KeyGestureEvent>().Publish(arg);
        }

        /// <summary>
        /// The numeric-keypad plus key publishes Key.Add, and the main-keyboard plus key publishes
        /// Key.OemPlus.
        /// </summary>
        protected void ExecCtrlAddCommand()
        {
            var arg = new KeyGestureEventArg();
            arg.KeyGesture = new KeyGesture(Key.Add, ModifierKeys.Control);
            _presenter.EventAggregator.GetEvent<KeyGestureEvent>().Publish(arg);
        }

        protected void ExecCtrlOemPlusCommand()
        {
            var arg = new KeyGestureEventArg();
            arg.KeyGesture = new KeyGesture(Key.OemPlus, ModifierKeys.Control);
            _presenter.EventAggregator.GetEvent<KeyGestureEvent>().Publish(arg);
        }

        /// <summary>
        /// The minus keys follow the same split as the plus keys: the keypad key publishes
        /// Key.Subtract and the main key publishes Key.OemMinus.
        /// </summary>
        protected void ExecCtrlSubtractCommand()
        {
            var arg = new KeyGestureEventArg();
            arg.KeyGesture = new KeyGesture(Key.Subtract, ModifierKeys.Control);
            _presenter.EventAggregator.GetEvent<KeyGestureEvent>().Publish(arg);
        }

        protected void ExecCtrlOemMinusCommand()
        {
            var arg = new KeyGestureEventArg();
            arg.KeyGesture = new KeyGesture(Key.OemMinus, ModifierKeys.Control);
            _presenter.EventAggregator.GetEvent<KeyGestureEvent>().Publish(arg);
        }

        protected void ExecCtrlMCommand()
        {
            var arg = new KeyGestureEventArg();
            arg.KeyGesture = new KeyGesture(Key.M, ModifierKeys.Control);
            _presenter.EventAggregator.GetEvent<KeyGestureEvent>().Publish(arg);
        }

        protected void ExecCtrlPCommand()
        {
            var arg = new KeyGestureEventArg();
            arg.KeyGesture = new KeyGesture(Key.P, ModifierKeys.Control);
            _presenter.EventAggregator.GetEvent<KeyGestureEvent>().Publish(arg);
        }

        /// <summary>
        /// A gesture with no modifier is published with ModifierKeys.None.
        /// </summary>
        protected void ExecF1Command()
        {
            var arg = new KeyGestureEventArg();
            arg.KeyGesture = new KeyGesture(Key.F1);
            _presenter.EventAggregator.GetEvent<KeyGestureEvent>().Publish(arg);
        }

        protected void ExecF6Command()
        {
            var arg = new KeyGestureEventArg();
            arg.KeyGesture = new KeyGesture(Key.F6);
            _presenter.EventAggregator.GetEvent<KeyGestureEvent>().Publish(arg);
        }

        protected void ExecF7Command()
        {
            var arg = new KeyGestureEventArg();
            arg.KeyGesture = new KeyGesture(Key.F7);
            _presenter.EventAggregator.GetEvent<KeyGestureEvent>().Publish(arg);
        }
        #endregion

        #region IShellView メンバ

        /// <summary>
        /// In an explicit interface implementation, this.Show() resolves to Window.Show rather than
        /// to this member, because the member can only be reached through an IShellView reference.
        /// The same holds for Close and the properties below.
        /// </summary>
        void IShellView.Show()
        {
            this.Show();
        }

        void IShellView.Close()
        {
            this.Close();
        }

        bool IShellView.IsVisible
        {
            get { return this.IsVisible; }
        }

        /// <summary>
        /// Setting Top or Left through the interface moves the window straight away, even when it
        /// is already visible.
        /// </summary>
        double IShellView.Top
        {
            get
            {
                return this.Top;
            }
            set
            {
                this.Top = value;
            }
        }

        double IShellView.Left
        {
            get
            {
                return this.Left;
            }
            set
            {
                this.Left = value;
            }
        }

        /// <summary>
        /// WPF uses WindowStartupLocation only when the window is first shown, so the presenter
        /// must set it before calling Show.
        /// </summary>
        WindowStartupLocation IShellView.WindowStartupLocation
        {
            get
            {
                return this.WindowStartupLocation;
            }
            set
            {
                this.WindowStartupLocation = value;
            }
        }

        /// <summary>
        /// The presenter can read and change Normal, Minimized or Maximized through the view, and
        /// the window applies the change at once.
        /// </summary>
        WindowState IShellView.WindowState
        {
            get
            {
                return this.WindowState;
            }
            set
            {
                this.WindowState = value;
            }
        }
        #endregion

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded内で呼び出さないとセットされない問題への対処。
            Activate();
        }
    }
}
