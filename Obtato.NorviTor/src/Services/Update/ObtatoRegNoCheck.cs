/*
 * Asks the installation-check web service whether a product registration number is valid for a
 * given product major version, and returns the result code and any message. A reply flagged as an
 * invalid license key becomes SVResInvalidInstNumException. Any other unexpected reply becomes
 * SVResponseExceptionBase. Exceptions raised by the call itself are not caught here and reach the
 * caller as they are.
 */
using GWS = Obtato.NorviTor.ACU_InstallationCheckServiceRef;

using System.ServiceModel;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.YmUtil;

namespace Obtato.NorviTor.Services.Update
{
    public class ObtatoRegNoCheck
    {
        #region フィールド

        private const string MethodName = "ACU_InstallationCheck";

        private static Logger logger = new Logger();

        #endregion

        #region コンストラクタ

        private ObtatoRegNoCheck()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 製品登録番号の確認結果を取得します。
        /// </summary>
        public int Result { get; private set; }
        /// <summary>
        /// サーバーから取得した(あれば)メッセージを取得します。
        /// </summary>
        public string Message { get; private set; }

        #endregion

        #region 静的メソッド

        public static ObtatoRegNoCheck ExecuteService(byte[] protect, UrlList urlList, string obtatoRegNo, uint majorVersion)
        {
            // A mismatch throws before logging or sending anything.
            if (!ProtectCode.IsMatch(protect)) throw new ProtectedException();
            logger.Info(new MaintenanceCode(42100), "青葉製品登録番号確認を開始しました。");

            // The major version is cast from uint to int in the default unchecked context, so
            // ordinary values such as 3 pass unchanged.
            var req = new GWS.ACU_InstallationCheckReq
            {
                instNum = obtatoRegNo,
                productMver = (int)majorVersion,
                sender = "ObtatoProduct"
            };

            var target = urlList.CLCIF01040;

            GWS.ResContBase ur = null;

                // No one-time token is sent, and the reply's token is discarded.
                ur = (GWS.ResContBase)WCFClientFactory.ExecuteService<GWS.ACU_InstallationCheckServiceClient>(target, MethodName, req, null).Response;

            // The invalid-number reply is tested before falling through to the generic error, so
            // it gets its own log entry and exception type.
            if (!(ur is GWS.ACU_InstallationCheckRes))
            {
                if (ur is GWS.LicenseKeyInvalidRes)
                {
                    logger.Error(new MaintenanceCode(40102),
                        "青葉製品登録番号は不正な番号です。");
                    throw new SVResInvalidInstNumException(ur.result, ur.message_id, ur.message);
                }
                logger.Error(new MaintenanceCode(40508), string.Format("異常電文を受信しました。(エラー内容：{0})", ur.result));
                throw new SVResponseExceptionBase(ur.result, ur.message_id, ur.message);
            }
            // This cast cannot fail, because the type test above has already thrown for every
            // other type.
            var us = (GWS.ACU_InstallationCheckRes)ur;
            logger.Info(new MaintenanceCode(42101), "青葉製品登録番号確認を終了しました。");
            return new ObtatoRegNoCheck { Result = us.result, Message = us.message };
        }

        #endregion
    }
}
