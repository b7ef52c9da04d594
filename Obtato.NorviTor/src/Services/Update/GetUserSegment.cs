/*
 * Calls the user-segment web service with a license ID and returns the parsed segment together
 * with the reply's one-time token. The protect bytes are checked before anything is logged or
 * sent. Connection errors are wrapped in ServiceConnectionFailedException. A reply of an
 * unexpected type is logged and thrown as SVResponseExceptionBase. A preset Trial instance
 * supplies a fixed segment without any server call.
 */
using System;

using GWS = Obtato.NorviTor.ACU_GetUserSegmentServiceRef;

using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.YmUtil;

namespace Obtato.NorviTor.Services.Update
{
    public class GetUserSegment
    {
        #region フィールド

        private const string MethodName = "ACU_GetUserSegment";

        private static readonly Logger log = new Logger();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Private, so instances come only from ExecuteService or the Trial field.
        /// </summary>
        private GetUserSegment()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ユーザーセグメントを取得します。
        /// </summary>
        public Segment UserSegment { get; private set; }

        /// <summary>
        /// サーバーからのレスポンスのワンタイムトークンを取得します。
        /// </summary>
        public string OnetimeToken { get; private set; }
        #endregion

        #region 静的メソッド

        public static GetUserSegment ExecuteService(byte[] protect, UrlList urlList , string  licenseID)
        {
            // A mismatch throws before any logging or network traffic takes place.
            if (!ProtectCode.IsMatch(protect)) throw new ProtectedException();

            log.Info(new MaintenanceCode(40308), "ユーザーセグメント取得を開始しました。");

            var req = new GWS.ACU_GetUserSegmentReq
            {
                licenseId = licenseID,
                sender = "ObtatoProduct"
            };

            // UrlList throws KeyNotFoundException here if the server's URL list lacked this
            // interface ID.
            var url = urlList.CUAIF03000;

            GWS.ResContBase res = null;
            ServiceResponse sr = null ;
            try
            {
                // No one-time token is sent on this call.
                sr = WCFClientFactory.ExecuteService<GWS.ACU_GetUserSegmentServiceClient>(url, MethodName, req, null);
                res = (GWS.ResContBase)sr.Response;
            }
            catch (Exception e)
            {
                throw new ServiceConnectionFailedException(e);
            }

            // The server is still called when the license ID is empty, but its reply is not
            // examined. Only the token is returned, and UserSegment stays null.
            if (string.IsNullOrEmpty(licenseID))
            {
                log.Info(new MaintenanceCode(40309), "ユーザーセグメント取得を終了しました。");

                return new GetUserSegment { OnetimeToken = sr.OnetimeToken };
            }

            // Any other response type, including an error reply, becomes an exception carrying the
            // server's result, message ID and message.
            var us = res as GWS.ACU_GetUserSegmentRes;
            if (us == null)
            {
                log.Error(new MaintenanceCode(40508), string.Format("異常電文を受信しました。(エラー内容：{0})", res.result));
                throw new SVResponseExceptionBase(res.result, res.message_id, res.message);
            }
            log.Info(new MaintenanceCode(40309), "ユーザーセグメント取得を終了しました。");

            return new GetUserSegment { UserSegment = Segment.Parse(us.userSegment), OnetimeToken = sr.OnetimeToken };
        }

        /// <summary>
        /// Trial has no OnetimeToken, because no server is contacted.
        /// </summary>
        public static GetUserSegment Trial = new GetUserSegment { UserSegment = Segment.Y };
        #endregion
    }
}
