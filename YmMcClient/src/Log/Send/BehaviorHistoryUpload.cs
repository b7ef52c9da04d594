using System;
using System.IO;
using System.Text;
using System.Threading;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.MessageCenter.Client.Log.Send
{
    /// <summary>
    /// 行動履歴の送信。履歴フォルダ (%APPDATA%\Obtato\MessageCenter\History) にたまった履歴ファイル
    /// (*.json) を古い順に収集サーバへ送り、送れたものは消します。送れなかったものは次の起動で送ります。
    /// </summary>
    internal class BehaviorHistoryUpload
    {
        /// <summary>履歴フォルダ</summary>
        public static string HistoryFolder { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obtato", "MessageCenter", "History");

        /// <summary>送信をバックグラウンドで始めます。</summary>
        public void StartProcess()
        {
            var thread = new Thread(() => this.UploadAll());
            thread.IsBackground = true;
            thread.Name = "BehaviorHistoryUpload";
            thread.Start();
        }

        /// <summary>たまっている履歴を送ります。送れたファイルの数を返します。</summary>
        internal int UploadAll()
        {
            if (!Directory.Exists(HistoryFolder))
            {
                return 0;
            }

            var files = Directory.GetFiles(HistoryFolder, "*.json");
            Array.Sort(files, (a, b) => File.GetLastWriteTimeUtc(a).CompareTo(File.GetLastWriteTimeUtc(b)));
            int sent = 0;
            foreach (var file in files)
            {
                try
                {
                    var result = new CollectorBiz().Execute(File.ReadAllText(file, Encoding.UTF8));
                    if (result.Status != WAStatusCode.WASC_OK)
                    {
                        // サーバに届かないときは残りも送らず、次の機会に回す
                        break;
                    }
                    File.Delete(file);
                    sent++;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Warn(new MaintenanceCode(61409, 1000), "行動履歴を送れませんでした。", ex);
                    break;
                }
            }
            return sent;
        }
    }
}
