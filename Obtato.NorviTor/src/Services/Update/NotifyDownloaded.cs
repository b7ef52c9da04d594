/*
 * Tells the download-complete web service that a download finished, identifying the machine by its
 * communication ID, the ID's date and the host name. If the client has no ID file yet, an ID is
 * first issued through another service and stored on the client. The token from that issue reply
 * then replaces the one passed in, so the notification goes out with the newer token. Connection
 * errors are wrapped in ServiceConnectionFailedException, and unexpected replies are logged and
 * thrown. The reply's result code and next one-time token are returned.
 */
using System;
using System.Globalization;
using System.Net;
using System.Security.Permissions;
using System.ServiceModel;

using GWS = Obtato.NorviTor.DownloadCompleteServiceRef;

using Obtato.IxroTo.BizLogic;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.YmUtil;

namespace Obtato.NorviTor.Services.Update
{
    public class NotifyDownloaded
    {
        #region フィールド

        private const string MethodName = "COUIF03020";

        private static readonly Logger log = new Logger();

        #endregion

        #region コンストラクタ

        private NotifyDownloaded()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// サーバーから受信した値情報を取得します。
        /// </summary>
        public int Result { get; private set; }
        /// <summary>
        /// サーバーから受信したトークン情報を取得します。
        /// </summary>
        public string OnetimeToken { get; private set; }

        #endregion

        #region 静的メソッド

        public static NotifyDownloaded ExecuteService(byte[] protect, UrlList urlList,
            ClientInfo client, int accountNo, long moduleID, string onetimeToken = null)
        {
            // A mismatch throws before an ID is issued or anything is logged.
            if (!ProtectCode.IsMatch(protect)) throw new ProtectedException();
            // This must run before ComIDFile.ComID is read below, which requires the ID file to
            // exist.
            if (client.ComIDFile == null)
            {
                var idr = IssueComID.ExecuteService(urlList.CCMIF01000, log, onetimeToken);
                var ncid = new ComID(idr.UtcDate, idr.Number);
                client.InitializeComID(ncid);
                // The token returned by the issuing call is used for the notification instead of
                // the one passed in.
                onetimeToken = idr.OnetimeToken;
            }
            log.Info(new MaintenanceCode(40304), "(WF)ダウンロード完了通知開始しました。");

            var cid = client.ComIDFile.ComID;
            // com_id is the ID number in lowercase hex, padded to at least five digits (255
            // becomes "000ff"). The date uses the invariant culture, so the format does not depend
            // on the machine's locale or calendar.
            var req = new GWS.ModuleDownloadCompleteReq_V2_0
            {
                reserve_nu = "0",
                version_if = "2.0",
                account_num = accountNo,
                com_id = cid.Number.ToString("x5"),
                com_id_date = cid.Date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture),
                computer_name = Dns.GetHostName()
            };

            var url = urlList.COUIF03020;
            GWS.ResContBase res = null;
            ServiceResponse sr = null;
            try
            {
                // The possibly replaced token is sent with the request.
                sr = WCFClientFactory.ExecuteService<GWS.ModuleDownloadCompleteServiceClient>(url, MethodName, req, onetimeToken);
                res = (GWS.ResContBase)sr.Response;
            }
            catch (Exception e)
            {
                throw new ServiceConnectionFailedException(e);
            }

            // Any other response type is logged and rethrown with the server's result, message ID
            // and message.
            var sc = res as GWS.ModuleDownloadCompleteRes_V2_0;
            if (sc == null)
            {
                log.Error(new MaintenanceCode(40508), string.Format("異常電文を受信しました。(エラー内容：{0})", res.result));
                throw new SVResponseExceptionBase(res.result, res.message_id, res.message);
            }

            log.Info(new MaintenanceCode(40305), "(WF)ダウンロード完了通知終了しました。");
            return new NotifyDownloaded { Result = sc.result, OnetimeToken = sr.OnetimeToken };
        }
        #endregion
    }
}
