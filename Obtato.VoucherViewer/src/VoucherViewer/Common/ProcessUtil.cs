/*
 * Starts a file or program through the shell; any exception is logged with the path and swallowed,
 * so callers get no signal that the start failed.
 */
using Obtato.VoucherViewer.Log;
using System;

namespace Obtato.VoucherViewer.Common
{
    /// <summary>
    /// プロセス起動に関するUtilクラス
    /// </summary>
    public class ProcessUtil
    {
        public static void StartProcess(string fileName)
        {
            try
            {
                //プロセス起動
                System.Diagnostics.Process.Start(fileName);
            }
            catch (Exception e)
            {
                //失敗した時はエラーログを出力して終了
                Logger.Instance.Error(string.Format("プロセス起動処理中にエラーが発生しました。[パス:{0}]", fileName), e);
            }
        }
    }
}
