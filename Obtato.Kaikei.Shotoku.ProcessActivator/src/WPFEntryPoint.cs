/*
 * Hosts a WPF Application on the calling STA thread. The constructor records which Application
 * type to create. Run creates the Application or reuses the current one, wires its startup, exit
 * and unhandled-exception events to the Ready and Exit events and to Shutdown, then blocks in the
 * message loop and returns its exit code. Shutdown marshals the stop onto the Application's
 * dispatcher and waits for it; a Shutdown that comes before Run makes Run return the stored code
 * without starting anything. Unhandled exceptions from the AppDomain or the dispatcher are logged
 * and turned into Shutdown(-1).
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    /// <summary>
    /// WPFアプリケーションのプロセスを実行する機能を提供します。
    /// </summary>
    public class WPFEntryPoint : IEntryPoint
    {
        /// <summary>
        /// ロガーを取得します。
        /// </summary>
        private static readonly log4net.ILog log =
            Logger.Logger.GetLogger();

        /// <summary>
        /// Constructor arguments; they are resolved into an assembly name and a type name only when
        /// Run finds no current Application.
        /// </summary>
        private object[] _args;

        /// <summary>
        /// Shutdownメソッドは呼ばれたか？
        /// </summary>
        private bool _shutdownCalled;
        /// <summary>
        /// 終了コード。
        /// </summary>
        private int _exitCode;

        /// <summary>
        /// <see cref="WPFEntryPoint"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="args">
        /// <para>
        /// 以下のどちらかを指定します。
        /// </para>
        /// <para>
        /// <see cref="Type"/>型のオブジェクトを指定する場合：
        /// </para>
        /// <para>
        /// プロセスのアプリケーションクラスの完全修飾名を含むアセンブリを表す<see cref="Type"/>
        /// を指定してください。
        /// </para>
        /// <para>
        /// 型指定しない場合：
        /// </para>
        /// <para>
        /// 一つ以上のオブジェクトを指定してください。
        /// </para>
        /// <para>
        /// 最初の一つは、プロセスのアプリケーションクラスを含むアセンブリの名前を表す文字
        /// 列を指定してください。
        /// </para>
        /// <para>
        /// 二つめは、プロセスのアプリケーションクラスの完全修飾名を表す文字列を指定してください。
        /// </para>
        /// <para>
        /// 三つめのオブジェクトは、(使用しません。)
        /// </para>
        /// <para>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="args"/>が空のとき
        /// </exception>
        /// </para>
        /// </param>
        public WPFEntryPoint(params object[] args)
        {
            // Registered per instance, so each constructed entry point logs and shuts down on an
            // unhandled exception anywhere in the AppDomain.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            if (args.Length==0)
                throw new ArgumentNullException("args");
            _args = args;
        }

        /// <summary>
        /// Turns the arguments into an array of {assembly full name, type full name}. With one
        /// argument, that argument must be a Type: typeof(MyApp) gives its assembly's FullName and
        /// "MyNs.MyApp". Otherwise the first two items must be strings, and any further items are
        /// ignored.
        /// </summary>
        internal static string[] RetriveName(object[] args)
        {
            string[] retNames;

            if (args.Length == 1)
            {
                try
                {
                    // A non-Type argument fails this cast and is rethrown below as
                    // InvalidOperationException.
                    Type t = (Type)args[0];
                    retNames = new string[] { t.Assembly.FullName, t.FullName };
                }
                catch (InvalidCastException ex)
                {
                    throw new InvalidOperationException("WPFEntryPointのコンストラクタ引数が1つのときは、Type型のオブジェクトでなければなりません。", ex);
                }
            }
            else
            {
                try
                {
                    // The constructor rejects zero arguments and the branch above takes exactly
                    // one, so at least two items reach this point. For example, ("MyAsm",
                    // "MyNs.MyApp", x) yields ["MyAsm", "MyNs.MyApp"]; a non-string among the
                    // first two throws InvalidCastException from Cast.
                    retNames = args.Take(2).Cast<string>().ToArray();
                }
                catch (InvalidCastException ex)
                {
                    throw new InvalidOperationException("WPFEntryPointのコンストラクタ引数が2つのときは、1つ目はアセンブリ名、2つ目は型名を与えなければなりません。", ex);
                }
            }
            return retNames;
        }

        /// <summary>
        /// Shared by the AppDomain and dispatcher handlers. It logs the exception as fatal,
        /// swallows any failure of the logging itself, and requests exit code -1.
        /// </summary>
        private void UnhandledExceptionHandler(Exception e)
        {
            try
            {
                if (e != null)
                {
                    log.Fatal(e);
                }
            }
            catch
            {
                // 握り潰し
            }
            finally
            {
                // Placed in finally so that Shutdown(-1) is requested even when logging throws.
                Shutdown(-1);
            }
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // If ExceptionObject is not an Exception, the as-cast yields null; logging is then
            // skipped, but shutdown still happens.
            UnhandledExceptionHandler(e.ExceptionObject as Exception);
        }

        /// <summary>
        /// WPFアプリケーション内での未処理例外が発生したときに呼ばれるイベント
        /// ハンドラ。
        /// </summary>
        /// <param name="sender">
        /// 呼び出し元
        /// </param>
        /// <param name="e">
        /// 未処理例外情報
        /// </param>
        void app_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // 既に処理済みでない場合
            if (!e.Handled)
            {
                UnhandledExceptionHandler(e.Exception);

                // 他の処理が実行されないように
                e.Handled = true;
            }
        }

        #region IEntryPoint メンバ

        /// <summary>
        /// アプリケーションの起動後一回目の処理アイドル時に発生します。
        /// </summary>
        public event EventHandler<EventArgs> Ready;

        /// <summary>
        /// WPFアプリケーションが正常終了するときに発生します。
        /// </summary>
        public event EventHandler<EventArgs> Exit;

        /// <summary>
        /// アプリケーションの起動を行います。
        /// </summary>
        /// <returns>
        /// アプリケーションが終了したときの終了コード。
        /// </returns>
        /// <remarks>
        /// アプリケーションはSTAThreadから呼び出してください。
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// 呼び出し元のスレッドがSTAThreadでなかった場合。
        /// </exception>
        public int Run()
        {
            try
            {
                log.Debug("enter");

                // Shutdown sets this flag even when no Application exists yet. In that case Run
                // returns the stored code at once and never creates the Application.
                if (_shutdownCalled)
                    return _exitCode;

                // STAThread以外はエラー
                if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
                {
                    throw new InvalidOperationException("STAThreadから呼び出してください。");
                }


                //Applicationのインスタンスを作成します
                Application app = Application.Current;
                // An Application that is already current in this AppDomain is reused, and the
                // constructor arguments are then ignored.
                if (app == null)
                {
                    var names = RetriveName(_args);
                    // If the named type does not derive from Application, the as-cast gives null
                    // and the next line throws.
                    app = AppDomain.CurrentDomain.CreateInstanceAndUnwrap(names[0], names[1]) as Application;
                    if (app == null) throw new InvalidOperationException("WPFEntryPointのコンストラクタ引数には、System.Windows.Applicationから派生した型を指定してください。");
                }

                // Exposes the parent process to application code under this key. Add requires that
                // the key is not already present in the Application's properties.
                app.Properties.Add("DependParent", DependParent);

                // XAMLで定義されたアプリケーションの場合は初期化します
                var connector = app as System.Windows.Markup.IComponentConnector;
                if (connector != null)
                {
                    connector.InitializeComponent();
                }

                // WPFアプリケーション内での未処理例外時のイベントハンドラを登録します
                app.DispatcherUnhandledException += new System.Windows.Threading.DispatcherUnhandledExceptionEventHandler(app_DispatcherUnhandledException);

                // WPFアプリケーションの初期化が終了したら、初期化終了を報せる
                app.Startup += (sender, args) =>
                    {
                        // Deferred through the dispatcher at Normal priority, so Ready is raised
                        // on the UI thread after Startup has returned rather than from inside it.
                        app.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(
                            () =>
                            {
                                if (Ready != null) Ready(this, EventArgs.Empty);
                            }
                        ));
                    };

                //終了したときにお客に知らせる
                app.Exit += (sender, args) => { if (Exit != null) Exit(this, EventArgs.Empty); };

                //Applicationを起動する
                return app.Run();
            }
            finally
            {
                // Runs on every path out of Run, including the early return and thrown exceptions.
                log.Debug("exit");
            }
        }

        /// <summary>
        /// 適切なスレッドから終了させます。
        /// </summary>
        /// <param name="exitCode">
        /// 終了コード
        /// </param>
        /// <remarks>
        /// <para>
        /// 終了コードが0の場合はDispatcherPriority.Normal、それ以外はDispatcherPriority.Sendでディスパッチします。
        /// </para>
        /// <para>
        /// <see cref="Application"/>(詳しくは<see cref="System.Windows.Threading.Dispatcher"/>)が存在しない場合は何もせずに制御を返します。
        /// </para>
        /// </remarks>
        public void Shutdown(int exitCode)
        {
            try
            {
                log.Debug("enter");

                // Recorded before any dispatching, so a call made before any Application exists
                // still determines what a later Run returns.
                _shutdownCalled = true;
                _exitCode = exitCode;
                // When Application.Current is null, IsAlive is false and only the flags above are
                // set.
                WeakReference app = new WeakReference(Application.Current);//どうせUIスレッドからしかアクセスできないので
                // An exit code of 0 is queued at Normal priority, behind pending work; any other
                // code, such as -1 from the exception handlers, uses Send, the highest priority.
                // Wait blocks the caller until the dispatcher has run the delegate.
                if (app.IsAlive) // DispatcherオブジェクトはApplicationオブジェクトに属します
                {
                    ((Application)app.Target).Dispatcher.BeginInvoke(
                        exitCode == 0 ? System.Windows.Threading.DispatcherPriority.Normal : System.Windows.Threading.DispatcherPriority.Send,
                        new Action(
                        () =>
                        {
                            // Checked again inside the delegate, because the weak target may have
                            // been collected between queuing and execution.
                            if (app.IsAlive)
                                ((Application)app.Target).Shutdown(exitCode);
                        }))
                        .Wait();
                }
            }
            finally
            {
                log.Debug("exit");
            }
        }

        /// <summary>
        /// 依存する親プロセス。
        /// </summary>
        public Process DependParent
        {
            get;
            set;
        }

        #endregion
    }

    /// <summary>
    /// Passes typeof(TApplication) as the single argument, so RetriveName takes the Type branch.
    /// TApplication has no constraint, so a type that is not an Application only fails when Run is
    /// called.
    /// </summary>
    public class WPFEntryPoint<TApplication> : WPFEntryPoint
    {
        public WPFEntryPoint()
            : base((typeof(TApplication)))
        {
        }
    }

    /// <summary>
    /// Run blocks until the application ends and returns its exit code. Shutdown may be called
    /// before or during Run. Ready reports that startup has finished, and Exit reports that the
    /// application is exiting.
    /// </summary>
    public interface IEntryPoint
    {
        int Run();
        void Shutdown(int exitCode);

        event EventHandler<EventArgs> Ready;
        event EventHandler<EventArgs> Exit;

        Process DependParent { get; set; }
    }
}
