/*
 * Drives a progress window that runs a background action once the window has loaded and then
 * closes itself after a fixed delay. WindowLoadedCommand starts ThreadAction on a pool thread. In
 * parallel it starts a timer delegate, which sleeps and then executes CloseCommand through the
 * Owner window's dispatcher. CloseCommand only sets CloseWindow, which raises PropertyChanged for
 * the view. The close happens after the delay whether or not the action has finished, and a failed
 * action is logged and reported in a message box from the completion callback.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ShowWeb.ViewModel
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Threading;
    using System.Windows;
    using System.Windows.Input;
    using Obtato.CommonApp.CCProxy.Communication.Command;
    using Obtato.CommonApp.CCProxy.Communication.Properties;
    using Obtato.CommonApp.CCProxy.Communication.Util;

    public class ShowWebWithAuthViewModel : INotifyPropertyChanged
    {
        private bool isVisible;

        private bool closeWindow;

        private string progressMessage;

        /// <summary>
        /// Delay in milliseconds before the automatic close: 5000 ms is five seconds after loading.
        /// </summary>
        private static readonly int WaitforClose = 5000;

        public ShowWebWithAuthViewModel()
        {
            // Executing this again once CloseWindow is true raises no further notification,
            // because the setter ignores equal values.
            this.CloseCommand = new DelegateCommand(o => this.CloseWindow = true);
            this.WindowLoadedCommand = new DelegateCommand(o => this.Loaded());
            this.ProgressMessage = Resources.ProgressMessage;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public bool IsVisible
        {
            get
            {
                return this.isVisible;
            }

            set
            {
                // Each setter raises PropertyChanged only when the value really changes.
                if (this.isVisible != value)
                {
                    this.isVisible = value;
                    this.OnPropertyChanged("IsVisible");
                }
            }
        }

        public bool CloseWindow
        {
            get
            {
                return this.closeWindow;
            }

            set
            {
                if (this.closeWindow != value)
                {
                    this.closeWindow = value;
                    this.OnPropertyChanged("CloseWindow");
                }
            }
        }

        public string ProgressMessage
        {
            get
            {
                return this.progressMessage;
            }

            set
            {
                if (this.progressMessage != value)
                {
                    this.progressMessage = value;
                    this.OnPropertyChanged("ProgressMessage");
                }
            }
        }

        public Action ThreadAction { get; set; }

        public ICommand CloseCommand { get; set; }

        public ICommand WindowLoadedCommand { get; set; }

        private void Loaded()
        {
            // Without an action, neither the action nor the automatic close is started, so the
            // window stays open until closed some other way.
            if (this.ThreadAction == null)
            {
                return;
            }

            // Delegate BeginInvoke runs the action on a thread pool thread and passes the delegate
            // itself as the state, so the callback can call EndInvoke on it.
            this.ThreadAction.BeginInvoke(this.actionCallback, this.ThreadAction);

            new Action(() =>
            {
                // This sleep blocks a pool thread, not the UI thread.
                Thread.Sleep(WaitforClose);

                var dispatcher = this.Owner.Dispatcher;
                // From the pool thread CheckAccess is false, so Invoke moves the close onto the
                // window's thread and waits for it.
                if (dispatcher != null && !dispatcher.CheckAccess())
                {
                    dispatcher.Invoke(new Action(() =>
                    {
                        this.CloseCommand.Execute(null);
                    }));
                }
                else
                {
                    this.CloseCommand.Execute(null);
                }
            }).BeginInvoke(null, null);
        }

        private void actionCallback(IAsyncResult result)
        {
            try
            {
                // EndInvoke rethrows any exception the action threw, which is how a failed action
                // reaches the catch below.
                var hookAction = (Action)result.AsyncState;
                hookAction.EndInvoke(result);
            }
            catch (Exception ex)
            {
                Logger.Error("既定のブラウザの起動に失敗しました。", ex);
                IMessageManager messageManager = new MessageManager();
                // MainWindowHandle is zero when the process has no main window.
                var parentWindowHandle = Process.GetCurrentProcess().MainWindowHandle; 
                messageManager.Show(parentWindowHandle, MessageType.ErrorOK, Resources.MSG1055);
            }
        }

        public Window Owner { get; set; }
    }
}
