/*
 * Retrieves, from the URL-list web service, the endpoint URL for each interface ID used by the
 * other update service calls, and keeps them in a dictionary keyed by interface ID. The service
 * address itself comes from the network settings, and the request names the product and business
 * group. The one-time token from the reply is kept for the first call that follows. Each URL
 * property indexes the dictionary, so an ID missing from the reply throws when that property is
 * read.
 */
using GWS = Obtato.NorviTor.ACU_UrlListServiceRef;

using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.YmUtil;

namespace Obtato.NorviTor.Services.Update
{
    /// <summary>
    /// DataContractSerializer restores the private list field directly; it runs neither the
    /// constructor nor the field initializer.
    /// </summary>
    [DataContract]
    public class UrlList
    {
        #region フィールド

        private const string MethodName = "ACU_UrlList";

        /// <summary>
        /// Shared by every call; the instance is static and created once.
        /// </summary>
        private static readonly Logger logger = new Logger();

        /// <summary>
        /// 取得URLのディクショナリ
        /// </summary>
        [DataMember]
        private Dictionary<string, string> list = new Dictionary<string, string>();

        #endregion

        #region コンストラクタ
        private UrlList()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Each property looks up its interface ID in list. An ID the server did not send throws
        /// KeyNotFoundException rather than returning null.
        /// </summary>
        public string CDUIF01020
        {
            get { return list["CDUIF01020"]; }
        }

        public string COUIF01020
        {
            get { return list["COUIF01020"]; }
        }

        public string COUIF03020
        {
            get { return list["COUIF03020"]; }
        }

        public string COUIF04020
        {
            get { return list["COUIF04020"]; }
        }
        public string CCMIF01000
        {
            get { return list["CCMIF01000"]; }
        }

        public string CUAIF03000
        {
            get { return list["CUAIF03000"]; }
        }

        public string CLCIF01040
        {
            get { return list["CLCIF01040"]; }
        }

        /// <summary>
        /// Webサービスから取得したワンタイムトークンのURLに対する結果
        /// </summary>
        public string OnetimeToken { get; private set; }
        #endregion

        #region 静的メソッド

        public static UrlList ExecuteService(byte[] protect, NetworkSettings settings,
            int productID, BizGroup bizType)
        {
            // A mismatch throws before logging or sending anything.
            if (!ProtectCode.IsMatch(protect)) throw new ProtectedException();

            logger.Info(new MaintenanceCode(40200), "(WF)オンラインアップデートURL取得開始しました。");

            // The business group enum is sent as its integer value.
            var req = new GWS.UrlReq_V2_0
            {
                product_id = productID,
                gyomu_cd = (int)bizType
            };
            // The address is taken from the network settings, because this call is what produces
            // the URL list.
            var url = settings.UpdateUrlListService;
            GWS.ResContBase res = null;
            ServiceResponse sr = null;
            try
            {
                // No one-time token is sent, because none exists before this call.
                sr = WCFClientFactory.ExecuteService<GWS.ACU_UrlListServiceClient>(url, MethodName, req, null);
                res = (GWS.ResContBase)sr.Response;
            }
            catch (System.Exception e)
            {
                throw new ServiceConnectionFailedException(e);
            }

            var us = res as GWS.ACU_UrlListRes;
            // Any other response type is logged and rethrown with the server's result, message ID
            // and message.
            if (!(res is GWS.ACU_UrlListRes))
            {
                logger.Error(new MaintenanceCode(40508), string.Format("異常電文を受信しました。(エラー内容：{0})", res.result));
                throw new SVResponseExceptionBase(res.result, res.message_id, res.message);
            }
            logger.Info(new MaintenanceCode(40201), "(WF)オンラインアップデートURL取得終了しました。");

            // The reply's token is stored with the URLs.
            var rtn = new UrlList { OnetimeToken = sr.OnetimeToken };
            foreach (var ur in us.list)
            {
                // Dictionary.Add throws ArgumentException if the reply repeats an interface ID.
                // Keys are compared case-sensitively by the property lookups.
                rtn.list.Add(ur.interfaceId, ur.url);
            }

            return rtn;
        }
        #endregion
    }
}
