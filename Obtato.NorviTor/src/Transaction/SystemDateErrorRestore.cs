/*
 * Tries to clear a recorded system date error by comparing the server date with the local UTC
 * date, and updates the stored date when the server date is not later.
 */
using System;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.Log;
using Obtato.NorviTor.Services;

namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// システム日付の不整合を是正するためのメソッドを含む静的メソッドを含むクラスです。
    /// </summary>
    public static class SystemDateErrorRestore
    {
        /// <summary>
        /// システム日付を復旧してみます。
        /// </summary>
        /// <param name="clientInfo"><see cref="ClientInfo"/>クラスのインスタンス</param>
        /// <returns>システム日付が修正された場合は true を返し、そうでない場合は false を返します。</returns>
        /// <remarks>クライアント情報に保持されている日付が、システム日付より未来であった場合に戻すことを試みます。</remarks>
        public static bool TryRestore(ClientInfo clientInfo)
        {
            // With no recorded error, there is nothing to restore and the method returns true.
            if (clientInfo.HasSystemDateError == false)
            {
                // 以上の事象なし
                return true;
            }

            // Any exception from the request or the update is ignored and the method returns true,
            // so only a server date later than the local one yields false.
            try
            {
                // Date drops the time of day, so the comparison below is against today's UTC
                // midnight.
                DateTime utcNow = DateTime.UtcNow.Date;
                var response = GetServerDate.ExecuteService(clientInfo.NetworkSettings.ValidateSysDateService, utcNow);

                // For example, a server date equal to or earlier than the local UTC date is stored
                // through UpdateServerDate.
                if (response.ServerDate <= utcNow)
                {
                    // 以前保持していた管理情報の日付が回復したらその日付に更新する
                    clientInfo.UpdateServerDate(response.ServerDate);
                }
                else
                {
                    // 未来の日付を検知した旨を通知する
                    logger.Warn(new MaintenanceCode(10203), "システム日付が正しくない可能性があります。");
                    return false;
                }
            }
            catch
            {
                // とりあえず握りつぶす
            }

            // 1度アクセスできれば OK とする。以前のエラーは回復できなくてもここで処理として落とす。
            return true;
        }

        private static YmUtil.Logger logger = new YmUtil.Logger();
    }
}
