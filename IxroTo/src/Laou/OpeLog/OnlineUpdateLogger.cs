using System;
using System.Diagnostics;
using System.Globalization;
using Obtato.IxroTo.BizLogic.ProductApp;

namespace Obtato.IxroTo.Laou.OpeLog.OnlineUpdate
{
    /// <summary>
    /// オンラインアップデートの操作ログです。利用者の操作をトレースリスナーに記録します。
    /// </summary>
    public class Logger
    {
        private static readonly Logger instance = new Logger();

        private Logger()
        {
        }

        public static Logger Instance
        {
            get { return instance; }
        }

        /// <summary>利用者がオンラインアップデートを起動しました。</summary>
        public void StartupUserExec()
        {
            Write("StartupUserExec");
        }

        /// <summary>製品のオンラインアップデートを始めました。</summary>
        public void StartOnlineUpdate(ProductInfo product)
        {
            Write("StartOnlineUpdate " + product.ModuleDefInfo.ID);
        }

        /// <summary>アップデートが完了しました。</summary>
        public void CompleteOnlineUpdate()
        {
            Write("CompleteOnlineUpdate");
        }

        /// <summary>登録済みモジュールの一覧を表示しました。</summary>
        public void ViewInstalledModuleList()
        {
            Write("ViewInstalledModuleList");
        }

        /// <summary>表示するモジュールの編集を表示しました。</summary>
        public void ViewToggleModuleList()
        {
            Write("ViewToggleModuleList");
        }

        private static void Write(string operation)
        {
            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:yyyy/MM/dd HH:mm:ss.fff} OPELOG OnlineUpdate {1}", DateTime.Now, operation));
        }
    }
}
