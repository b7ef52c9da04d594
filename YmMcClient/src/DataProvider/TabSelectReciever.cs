using System;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Obtato.MessageCenter.Client.Log;

namespace Obtato.MessageCenter.Client.DataProvider
{
    /// <summary>
    /// 別プロセス (2 つ目に起動されたマイポータル) からのタブ選択の依頼を受けます。
    /// 依頼は名前付きイベント "Local\Obtato.MessageCenter.TabSelect" で届き、内容は一時フォルダの
    /// Obtato.MessageCenter.TabSelect.xml (OutPorcessTabSelector が書くファイル) にあります。
    /// </summary>
    internal class TabSelectReciever
    {
        public const string EventName = "Local\\Obtato.MessageCenter.TabSelect";
        public const string FileName = "Obtato.MessageCenter.TabSelect.xml";

        private readonly ProductTabData productTabData;
        private readonly EventWaitHandle selectEvent;
        private ICommand openProductCommand;
        private ICommand openDataCommand;
        private ICommand obtatoDriveCommand;

        public TabSelectReciever(ProductTabData productTabData)
        {
            this.productTabData = productTabData;
            bool createdNew;
            this.selectEvent = new EventWaitHandle(false, EventResetMode.AutoReset, EventName, out createdNew);
            var dispatcher = Application.Current != null ? Application.Current.Dispatcher : null;
            var thread = new Thread(() =>
            {
                while (this.selectEvent.WaitOne())
                {
                    var request = ReadRequest();
                    if (request == null)
                    {
                        continue;
                    }
                    if (dispatcher != null)
                    {
                        dispatcher.BeginInvoke(new Action(() => this.Select(request)));
                    }
                    else
                    {
                        this.Select(request);
                    }
                }
            });
            thread.IsBackground = true;
            thread.Name = "TabSelectReciever";
            thread.Start();
        }

        public void SetOpenProductCommand(ICommand command)
        {
            this.openProductCommand = command;
        }

        public void SetOpenDataCommand(ICommand command)
        {
            this.openDataCommand = command;
        }

        public void SetObtatoDriveCommand(ICommand command)
        {
            this.obtatoDriveCommand = command;
        }

        /// <summary>
        /// 依頼されたタブを開きます。製品は製品コードのタブ、データオープン (クラウド) は事業所データ、
        /// ローカルのデータは弥生ドライブを開きます。それ以外の依頼は画面の表示だけです。
        /// </summary>
        internal void Select(OutPorcessTabSelector request)
        {
            ICommand command = null;
            object parameter = null;
            switch (request.TabID)
            {
                case TabTypeEnums.Product:
                    if (request.ProductID.HasValue && this.productTabData.Items != null)
                    {
                        command = this.openProductCommand;
                        parameter = request.ProductID;
                    }
                    break;
                case TabTypeEnums.DataOpen:
                case TabTypeEnums.Cloud:
                    command = this.openDataCommand;
                    break;
                case TabTypeEnums.Local:
                    command = this.obtatoDriveCommand;
                    break;
            }

            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }

        /// <summary>依頼の内容を読みます。読めないときは null を返します (記録だけします)。</summary>
        internal static OutPorcessTabSelector ReadRequest()
        {
            string folder;
            try
            {
                folder = Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.User) ?? Path.GetTempPath();
            }
            catch
            {
                folder = Path.GetTempPath();
            }

            try
            {
                using (var stream = new FileStream(Path.Combine(folder, FileName), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    return (OutPorcessTabSelector)new DataContractSerializer(typeof(OutPorcessTabSelector)).ReadObject(stream);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(new MaintenanceCode(61400, 2006), "タブ選択の依頼を読めませんでした。", ex);
                return null;
            }
        }
    }
}
