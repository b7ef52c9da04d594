/*
 * Handles WPF startup by turning the command-line arguments into a StartupState and choosing one
 * of two flows: the login-suggestion flow when the mode is LoginSuggest, otherwise the
 * user-registration flow driven by the serial number from the arguments. Each flow's Run result
 * becomes the process exit code through Shutdown.
 */
using System.Windows;
using System.Windows.Threading;

using Obtato.UserRegistration.Suggestion.Log;
using Obtato.UserRegistration.View;

using Obtato.UserRegistration.Suggestion;

namespace Obtato.UserRegistration
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// 起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // StartupState is built from the raw arguments; its Mode picks the flow and its
            // SerialNumber feeds the registration flow.
            var state = new StartupState(e.Args);

            if (ApplicationMode.LoginSuggest == state.Mode)
            { // ログイン提案起動
                // Suggestion.ApplicationContext is a different class from the unqualified
                // ApplicationContext used below, which resolves to the one in this enclosing
                // namespace.
                var context = new Suggestion.ApplicationContext(this);
                // アプリケーションを終了し，アプリケーションコンテキストから戻り値を返す
                Shutdown(context.Run());
                // Shutdown does not end this method, so without this return the registration flow
                // would also run after the suggestion flow.
                return;
            }

            // ユーザー登録起動
            var uContext = new ApplicationContext(this);            
            // アプリケーションを終了し，アプリケーションコンテキストから戻り値を返す
            Shutdown(uContext.Run(state.SerialNumber));
        }

        /// <summary>
        /// 終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Application_Exit(object sender, ExitEventArgs e)
        {
        }

        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            ;
        }



    
    }
}
