/*
 * Asks the server to duplicate images for a business data record. Execute fills a request with the
 * company GUID, the business data ID, the cooperation ID and the image list. It posts the request
 * as JSON with the 180-second smart timeout and deserializes the reply into
 * SmartImagesDuplicationResponseDto.
 */
using System;
using System.Collections.Generic;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    public class ImagesDuplication : WebHttpComBase
    {
        #region コンストラクタ

        public ImagesDuplication() { }

        #endregion

        #region パブリック メソッド

        public SmartImagesDuplicationResponseDto Execute(string accessToken, Guid companyToken,
                                                                       string businessDataId, int serviceCooperationId,
                                                                       List<SmartImagesDuplicationImageItem> imageList)
        {
            SmartImagesDuplicationRequestDto inputClass = new SmartImagesDuplicationRequestDto();

            inputClass.CompanyToken = companyToken;
            inputClass.BusinessDataId = businessDataId;
            // ServiceContractId is always sent as null; callers have no way to set it.
            inputClass.ServiceContractId = null;
            inputClass.ServiceCooperationId = serviceCooperationId;
            // The list reference is stored as is, without a copy, and is read when the request is
            // serialized below.
            inputClass.ImageArray = imageList;

            // Serialization runs before the client is created, so a failure here sends no request.
            byte[] jsonByteArray = inputClass.ToJsonByteArray();

            using (CallJBossOnWorkerDomain jboss = new CallJBossOnWorkerDomain())
            {
                return jboss.Execute(ServiceURL, Resources.ContentType_Json, Resources.Method_Post, accessToken, jsonByteArray, TimeoutSec).ToClassData<SmartImagesDuplicationResponseDto>();
            }
        }

        #endregion

        #region プロパティ

        protected override string ServiceURL
        {
            get
            {
                return registry.GetFromHKLM(Resources.RegistryKey_DebugServiceURL, Resources.Registry_SmartImagesDuplicationURL, Resources.SmartImagesDuplicationURL);
            }
        }

        #endregion

        #region プライベート

        /// <summary>
        /// Set once per type; GetTimeoutSmartAPI returns 180.
        /// </summary>
        private static readonly int TimeoutSec = WebProxyUtility.GetTimeoutSmartAPI();

        #endregion
    }
}
