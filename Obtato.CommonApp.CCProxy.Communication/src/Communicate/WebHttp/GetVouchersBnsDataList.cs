/*
 * Requests the voucher-block business data list for one company. Execute puts the company GUID
 * into a one-element string array and posts it as JSON on the worker-domain client with the
 * 180-second smart timeout. The reply is deserialized into VouchersBusinessDataListResponseDto.
 * The public constants name status strings and codes 0 to 4 for callers; nothing in this class
 * reads them.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    public class GetVouchersBnsDataList : WebHttpComBase
    {
        /// <summary>
        /// 状態（正常）
        /// </summary>
        public const string STATUS_OK = "ok";
        /// <summary>
        /// 状態（エラー）
        /// </summary>
        public const string STATUS_ERROR = "error";

        /// <summary>
        /// 指定した会社トークンに対応する一つ以上の証憑ブロック保管データが存在し、
        /// ユーザーが所属する設定済み会計事務所の会社トークンとの一致を確認。
        /// </summary>
        public const int STATUS_MATCH_COMPANYTOKEN = 0;
        /// <summary>
        /// 指定した会社トークンに対応する一つ以上の証憑ブロック保管データが存在し、
        /// ユーザーが所属する設定済み会計事務所の会社トークンとの不一致を確認。
        /// </summary>
        public const int STATUS_DIFFERENT_COMPANYTOKEN = 1;
        /// <summary>
        /// 指定した会社トークンに対応する証憑ブロック保管データが存在しないことを確認。
        /// </summary>
        public const int STATUS_NOTEXIST_COMPANYTOKEN = 2;
        /// <summary>
        /// ユーザーが所属する会計事務所に解約済みのステータスまたは会社に解約済みのステータスが設定されているものを確認。
        /// </summary>
        public const int STATUS_INVALID_KAIKEISETTING = 3;
        /// <summary>
        /// 証憑ブロックの作成に必要な設定がない場合。
        /// </summary>
        public const int STATUS_NOCREATE_VOUCHERSAREA = 4;

        /// <summary>
        /// Set once per type from GetTimeoutSmartAPI, which returns 180.
        /// </summary>
        private static readonly int TimeoutSec = WebProxyUtility.GetTimeoutSmartAPI();

        #region コンストラクタ

        public GetVouchersBnsDataList() { }

        #endregion

        #region パブリック メソッド

        public VouchersBusinessDataListResponseDto Execute(string accessToken, Guid jigyoshoToken)
        {
            using (var jboss = new CallJBossOnWorkerDomain())
            {
                byte[] jsonByteArray;

                VouchersBusinessDataListRequestDto inputClass = new VouchersBusinessDataListRequestDto();

                // The GUID is converted with ToString(), the hyphenated form of 8-4-4-4-12
                // hexadecimal groups, and sent as the only element of CompanyTokens.
                inputClass.CompanyTokens = new string[]
                {
                    jigyoshoToken.ToString()
                };

                // Serialization happens inside the using block, so the client already exists if
                // serialization fails, and it is still disposed.
                jsonByteArray = inputClass.ToJsonByteArray();


                // Exceptions from the call are not caught here.
                return jboss.Execute(ServiceURL, Resources.ContentType_Json, Resources.Method_Post, accessToken, jsonByteArray, TimeoutSec).ToClassData<VouchersBusinessDataListResponseDto>();
            }
        }

        #endregion

        #region プロパティ
        protected override string ServiceURL
        {
            get
            {
                return registry.GetFromHKLM(Resources.RegistryKey_DebugServiceURL, Resources.Registry_VouchersBusinessDataGetListURL,
                                            Resources.VouchersBusinessDataGetListURL);
            }
        }
        #endregion
    }
}
