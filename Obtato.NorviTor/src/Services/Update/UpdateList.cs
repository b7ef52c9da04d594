/*
 * Requests the update-module list for a product from the update-list web service and returns the
 * modules with any urgent message. The request carries the version, product ID, account number,
 * user segment and its upper segment, plus the OS and SQL Server strings. It also carries a usage
 * report built by Utilization and the machine's communication ID and host name. If no ID file
 * exists, an ID is issued first and its token replaces the passed one. A null module list becomes
 * an empty one.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.ServiceModel;

using GWS = Obtato.NorviTor.UpdateListServiceRef;

using Obtato.IxroTo.BizLogic;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.YmUtil;
using Obtato.NorviTor.MessageCenter;

namespace Obtato.NorviTor.Services.Update
{
    public class UpdateList
    {
        #region フィールド

        private const string MethodName = "COUIF01020";

        private static readonly Logger log = new Logger();

        #endregion

        #region コンストラクタ

        private UpdateList()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// サーバーから受信したモジュール情報を取得します。
        /// </summary>
        public List<GWS.UpdateListRes_V2_0.UpdateModuleInfo_V2_0> Modules { get; private set; }
        /// <summary>
        /// (あれば)緊急情報文字列を取得します。
        /// </summary>
        public string UrgencyMessage { get; private set; }

        #endregion

        #region 静的メソッド

        public static UpdateList ExecuteService(byte[] protect, UrlList urlList, System.Version version,
            ClientInfo client, int productID,
            Segment userSegment, int accountNo, string os, string mssql
            , long[] moduleID, string onetimeToken)
        {
            // A mismatch throws before an ID is issued or anything is logged.
            if (!ProtectCode.IsMatch(protect)) throw new ProtectedException();
            // This must run before ComIDFile.ComID is read below.
            if (client.ComIDFile == null)
            {
                var idr = IssueComID.ExecuteService(urlList.CCMIF01000, log, onetimeToken);
                var ncid = new ComID(idr.UtcDate, idr.Number);
                client.InitializeComID(ncid);
                onetimeToken = idr.OnetimeToken;
            }

            log.Info(new MaintenanceCode(40208), "アップデートモジュールリスト取得開始しました。");

            var cid = client.ComIDFile.ComID;
            // The usage report is optional. Any exception while building it sends an empty string,
            // as does running under the system account.
            string util;            
            try
            {
                util = new Utilization().ToString();
            }
            catch
            {
                util = string.Empty;
            }

            // The os, mssql and usage strings travel in the reserve fields. com_id is lowercase
            // hex padded to five digits, and the date uses the invariant culture.
            var req = new GWS.UpdateListReq_V2_0
            {
                reserve_nu = "0",
                version_if = "2.0",
                account_num = accountNo,
                segment = userSegment.ToString(),
                upper_segment = userSegment.ToUpperSegmentString(),
                com_id = cid.Number.ToString("x5"),
                com_id_date = cid.Date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture),
                computer_name = Dns.GetHostName(),
                version = version.ToString(),
                product_id = productID,
                reserve1 = os,
                reserve2 = mssql,
                reserve3 = util,
                module_id = moduleID
            };

            var url = urlList.COUIF01020;
            GWS.ResContBase res = null;
            try
            {
                res = (GWS.ResContBase)WCFClientFactory.ExecuteService<GWS.UpdateListServiceClient>(url, MethodName, req, onetimeToken).Response;
            }
            catch (System.Exception e)
            {
                throw new ServiceConnectionFailedException(e);
            }

            // Any other response type is logged and rethrown with the server's result, message ID
            // and message.
            var sr = res as GWS.UpdateListRes_V2_0;
            if (sr == null)
            {
                log.Error(new MaintenanceCode(40508), string.Format("異常電文を受信しました。(エラー内容：{0})", res.result));
                throw new SVResponseExceptionBase(res.result, res.message_id, res.message);
            }
            log.Info(new MaintenanceCode(40209), "アップデートモジュールリスト取得終了しました。");

            var rtn = new UpdateList();
            // A null list becomes an empty list, so Modules is never null on a returned instance.
            // The server's array is copied.
            if (sr.list != null)
            {
                rtn.Modules =
                    new List<GWS.UpdateListRes_V2_0.UpdateModuleInfo_V2_0>(sr.list);
            }
            else
            {
                rtn.Modules =
                    new List<GWS.UpdateListRes_V2_0.UpdateModuleInfo_V2_0>();
            }
            // The urgent message comes back in the reserve4 field and is passed on unchanged, null
            // included.
            rtn.UrgencyMessage = sr.reserve4;

            return rtn;
        }
        #endregion
    }
}
