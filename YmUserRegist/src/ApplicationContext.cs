/*
 * Runs the user-registration flow: given a serial number, it opens UserRegistrationView as a modal
 * dialog and returns an exit code once the dialog closes.
 */
using System.Windows;
using Obtato.UserRegistration.View;

namespace Obtato.UserRegistration
{
    /// <summary>
    /// アプリケーションコンテキスト
    /// </summary>
    public class ApplicationContext
    {
        /// <summary>
        /// Holds the Application instance handed over at startup; it can only be set through the
        /// constructor.
        /// </summary>
        public System.Windows.Application Owner { get; private set; }

        public ApplicationContext(System.Windows.Application owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="serial"></param>
        /// <returns></returns>
        public int Run(string serial)
        {
            // A null or empty serial skips the dialog entirely, so the process exits straight away
            // with code 0.
            if (!string.IsNullOrEmpty(serial))
            {
                var view = new UserRegistrationView(serial);
                // ShowDialog blocks until the window closes, so Run returns only after the user is
                // done with the registration view.
                view.ShowDialog();
            }

            // The exit code is 0 on both paths; nothing from the dialog changes it.
            return 0;
        }

    }
}
