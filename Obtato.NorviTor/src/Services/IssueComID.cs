/*
 * Requests a new COM-ID from the CCMIF01000 service and returns its number, its issue timestamp
 * and the one-time token from the reply. The caller supplies both the logger and the token to
 * send. The request itself carries only the fixed interface version and reserve values. Any reply
 * other than ComIDRes_V2_0 raises SVResponseExceptionBase; for a success reply, the hexadecimal
 * number and the date text are parsed.
 */
using System;
using Obtato.YmUtil;
using Obtato.IxroTo;
using Obtato.IxroTo.Log;
using System.Globalization;
using Obtato.NorviTor.Properties;
using CIDR = Obtato.NorviTor.ComIdIssueServiceRef;

namespace Obtato.NorviTor.Services
{
    /// <summary>
    /// Global Comサービス_COM-ID発行要求のサービスを扱います。
    /// </summary>
    public class IssueComID
    {

        /// <summary>
        /// 呼び出すサービスのメソッド名です。
        /// </summary>
        private const string MethodName = "CCMIF01000";

        /// <summary>
        /// COM-IDの番号を取得または設定します。
        /// </summary>
        public uint Number { get; private set; }

        /// <summary>
        /// COM-IDの発行タイムスタンプを取得または設定します。
        /// </summary>
        public DateTime UtcDate { get; private set; }

        /// <summary>
        /// 使い捨て暗号鍵交換で受け取ったワンタイムトークンを取得するプロパティと設定します。
        /// </summary>
        public string OnetimeToken { get; private set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        private IssueComID() { }

        /// <summary>
        /// サービス「COM-IDの発行を要求します」を実行する。
        /// </summary>
        /// <param name="url">サービスのURL</param>
        public static IssueComID ExecuteService(string url, Logger logger, string onetimeToken)
        {
            //サービス要求開始ログ用意
            logger.Info(new MaintenanceCode(41300), "(WF)ComID発行要求を開始しました。");

            //リクエストの作成
            var comIDReq = new CIDR.ComIDReq_V2_0();
            comIDReq.version_if = Resources.VERSION_IF;
            comIDReq.reserve_nu = Resources.RESERVE_NU_NONE;
            
            //サービスの実行
            var response = WCFClientFactory.ExecuteService<CIDR.ComIdIssueServiceClient>(
                url, MethodName, comIDReq, onetimeToken);
            var comIDRes = response.Response as CIDR.ResContBase;
            //エラーが発生したら仕事終わり
            if (!(comIDRes is CIDR.ComIDRes_V2_0))
            {
                throw new SVResponseExceptionBase(comIDRes.result, comIDRes.message_id, comIDRes.message);
            }

            //サービス要求終了ログ用意
            logger.Info(new MaintenanceCode(41301), "(WF)ComID発行要求を終了しました。");

            // com_id_number is read as hexadecimal with no prefix, so "1A" gives 26 and "FFFFFFFF"
            // gives 4294967295. A value needing more than eight significant hex digits overflows
            // uint and throws OverflowException. The date is parsed with the invariant culture.
            return new IssueComID
            {
                Number = UInt32.Parse(((CIDR.ComIDRes_V2_0)comIDRes).com_id_number, NumberStyles.HexNumber),
                UtcDate = DateTime.Parse(((CIDR.ComIDRes_V2_0)comIDRes).com_id_date, CultureInfo.InvariantCulture),
                OnetimeToken = response.OnetimeToken,
            };
        }
    }
}
