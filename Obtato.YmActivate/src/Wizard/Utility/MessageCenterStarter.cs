using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Obtato.IxroTo.BizLogic.ProductApp;

namespace Obtato.YmActivate.Wizard.Utility
{
    /// <summary>
    /// 製品の起動に合わせて、お知らせのプログラム (ライセンス認証管理のフォルダーと並ぶ mc フォルダーの YmMcClient.exe) を
    /// 別スレッドで起動します。
    /// </summary>
    public static class MessageCenterStarter
    {
        /// <summary>お知らせのプログラムを起動します。</summary>
        public static void AsyncStartProcess(ProductInfo productInfo)
        {
            AsyncStartProcess(null, productInfo);
        }

        /// <summary>
        /// ユーザー登録のスレッドが終わるのを待ってから、お知らせのプログラムを起動します。
        /// </summary>
        /// <param name="waitFor">先に終わらせるスレッド (なければ null)</param>
        public static void AsyncStartProcess(Thread waitFor, ProductInfo productInfo)
        {
            var thread = new Thread(() =>
            {
                if (waitFor != null)
                {
                    waitFor.Join();
                }
                string startupDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                Launcher.Start(Path.GetFullPath(Path.Combine(startupDir, "..", "mc", "YmMcClient.exe")), new List<string>());
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
