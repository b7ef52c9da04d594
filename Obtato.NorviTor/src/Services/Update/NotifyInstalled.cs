/*
 * Reports a finished online update to the update-complete web service. The report carries the
 * version, product ID, account number and installed module IDs, along with the machine's
 * communication ID, its date and the host name. If the client has no ID file, an ID is issued
 * first, stored on the client, and the token from that issue reply replaces the passed token.
 * Connection errors are wrapped in ServiceConnectionFailedException, and an unexpected reply type
 * is logged and thrown. Only the server's result code is returned.
 */
using System;
using System.Globalization;
using System.Net;
using System.Security.Permissions;
using System.ServiceModel;

using GWS = Obtato.NorviTor.OnlineUpdateCompleteServiceRef;

using Obtato.IxroTo.BizLogic;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.YmUtil;

namespace Obtato.NorviTor.Services.Update
{
    public class NotifyInstalled
    {
        #region フィールド

        private const string MethodName = "COUIF04020";

        private static readonly Logger log = new Logger();

        #endregion

        #region コンストラクタ

        private NotifyInstalled()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// サーバーからのレスポンスを取得します。
        /// </summary>
        public int Result { get; private set; }

        #endregion

        #region 静的メソッド

        public static NotifyInstalled ExecuteService(byte[] protect, UrlList urlList, Version version,
            ClientInfo client, int productID, int accountNo, long[] moduleID, string onetimeToken = null)
        {
            // A mismatch throws before an ID is issued or anything is logged.
            if (!ProtectCode.IsMatch(protect)) throw new ProtectedException();

            // This must run before ComIDFile.ComID is read below, which needs an existing ID file.
            if (client.ComIDFile == null)
            {
                var idr = IssueComID.ExecuteService(urlList.CCMIF01000, log, onetimeToken);
                var ncid = new ComID(idr.UtcDate, idr.Number);
                client.InitializeComID(ncid);
                // Later in this call the issuing reply's token is sent in place of the argument.
                onetimeToken = idr.OnetimeToken;
            }

            log.Info(new MaintenanceCode(40306), "(WF)オンラインアップデート完了通知開始しました。");

            var cid = client.ComIDFile.ComID;
            // The module ID array is sent as given. com_id uses lowercase hex padded to five
            // digits (255 becomes "000ff"), and the date uses the invariant culture.
            var req = new GWS.OnlineUpdateCompleteReq_V2_0
            {
                reserve_nu = "0",
                version_if = "2.0",
                account_num = accountNo,
                com_id = cid.Number.ToString("x5"),
                com_id_date = cid.Date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture),
                computer_name = Dns.GetHostName(),
                version = version.ToString(),
                product_id = productID,
                module_id = moduleID
            };

            var url = urlList.COUIF04020;
            GWS.ResContBase res = null;
            try
            {
                // The one-time token in this reply is not kept, unlike in NotifyDownloaded.
                res = (GWS.ResContBase)WCFClientFactory.ExecuteService<GWS.OnlineUpdateCompleteServiceClient>(url, MethodName, req, onetimeToken).Response;
            }
            catch (Exception e)
            {
                throw new ServiceConnectionFailedException(e);
            }

            // Any other response type is logged and rethrown with the server's result, message ID
            // and message.
            var sc = res as GWS.OnlineUpdateCompleteRes_V2_0;
            if (sc == null)
            {
                log.Error(new MaintenanceCode(40508), string.Format("異常電文を受信しました。(エラー内容：{0})", res.result));
                throw new SVResponseExceptionBase(res.result, res.message_id, res.message);
            }
            log.Info(new MaintenanceCode(40307), "(WF)オンラインアップデート完了通知終了しました。");

            return new NotifyInstalled { Result = sc.result };
        }
        #endregion
    }
}
