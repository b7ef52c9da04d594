/*
 * Fetches the list of modules the client needs for its own update from the self-update web service
 * and exposes them as Modules. The current version and the machine's communication ID, its date
 * and the host name are sent. If no ID file exists, an ID is issued first and its token replaces
 * the passed one. ExecuteService does no validation of its own: a caller uses IsValid to check
 * that every entry has a URL and a file name, and HasResult to also require at least one entry.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Security.Permissions;
using System.ServiceModel;

using GWS = Obtato.NorviTor.SelfUpdateListServiceRef;

using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.YmUtil;

namespace Obtato.NorviTor.Services.Update
{
    public class SelfUpdateList
    {
        #region フィールド

        private const string MethodName = "CDUIF01020";

        private static readonly Logger log = new Logger();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Private, so instances come only from ExecuteService.
        /// </summary>
        private SelfUpdateList()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// サーバーから受信したモジュールの情報をリストを取得します。
        /// </summary>
        public List<GWS.SelfUpdateListRes.SelfUpdateModuleInfo> Modules { get; private set; }

        #endregion

        #region 静的メソッド
        /// <summary>
        /// サーバーを呼び出し、自己アップデートの情報を取得します。
        /// </summary>
        /// <param name="urlList">サーバーURLのリスト</param>
        /// <param name="version">クライアントの現在バージョン</param>
        /// <param name="client">自己アップデートのIFの引数に必要なクライアント情報</param>
        public static SelfUpdateList ExecuteService(byte[] protect, UrlList urlList, System.Version version, ClientInfo client, string onetimeToken)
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

            log.Info(new MaintenanceCode(40202), "(WF)自己アップデートリスト取得開始しました。");

            var cid = client.ComIDFile.ComID ;
            // com_id uses lowercase hex padded to five digits (255 becomes "000ff"). The date uses
            // the invariant culture so the format does not depend on the machine's locale.
            var req = new GWS.SelfUpdateListReq_V2_0
            {
                reserve_nu = "0",
                version_if = "2.0",
                version = version.ToString(),
                com_id = cid.Number.ToString("x5"),
                com_id_date = cid.Date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture),
                computer_name = Dns.GetHostName()
            };

            var url = urlList.CDUIF01020;
            GWS.ResContBase res = null;
            try
            {
                res = (GWS.ResContBase)WCFClientFactory.ExecuteService<GWS.SelfUpdateListServiceClient>(url, MethodName, req, onetimeToken).Response;
            }
            catch (System.Exception e)
            {
                throw new ServiceConnectionFailedException(e);
            }

            // Any other response type is logged and rethrown with the server's result, message ID
            // and message.
            var sr = res as GWS.SelfUpdateListRes_V2_0;
            if (sr == null)
            {
                log.Error(new MaintenanceCode(40508), string.Format("異常電文を受信しました。(エラー内容：{0})", res.result));
                throw new SVResponseExceptionBase(res.result, res.message_id, res.message);
            }
            log.Info(new MaintenanceCode(40203), "(WF)自己アップデートリスト取得終了しました。");

            var rtn = new SelfUpdateList();
            // A null list from the server becomes an empty list, so Modules is never null after
            // ExecuteService. The server's array is copied into a new list.
            if (sr.list != null)
            {
                rtn.Modules =
                    new List<GWS.SelfUpdateListRes.SelfUpdateModuleInfo>(sr.list);
            }
            else
            {
                rtn.Modules =
                    new List<GWS.SelfUpdateListRes.SelfUpdateModuleInfo>();
            }

            return rtn;
        }

        /// <summary>
        /// サーバーから合法なデータを1件以上受信したか確認します。
        /// </summary>
        public bool HasResult()
        {
            // IsValid accepts an empty list, so the count check is what separates a usable result
            // from an empty one.
            return IsValid() && Modules.Count > 0;
        }

        /// <summary>
        /// サーバーから合法なデータを受信したか確認します。
        /// </summary>
        public bool IsValid()
        {
            // Modules is null only on an instance that ExecuteService has not filled.
            if (Modules == null) return false;

            foreach (var module in Modules)
            {
                // Stops at the first entry whose URL or file name is null or empty, logging a
                // single error. For example, entries A (complete) and B (no filename) give false
                // after one log line.
                if (string.IsNullOrEmpty(module.url)
                    || string.IsNullOrEmpty(module.filename))
                {
                    log.Error(new MaintenanceCode(40605), "自己アップデートリストの検証に失敗しました。");
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
