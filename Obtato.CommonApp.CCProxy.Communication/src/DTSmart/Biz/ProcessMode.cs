namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz
{
    /// <summary>
    /// 証憑ビューアーへ送るデータの種類(WM_COPYDATA の dwData)です。
    /// </summary>
    public static class ProcessMode
    {
        /// <summary>カンマ区切りの表示要求(アップロードなし)</summary>
        public const int Normal = ViewerCommon.COPYDATA_DWDATA_NOT_UPLOAD;

        /// <summary>JSONの表示要求(アップロード可)</summary>
        public const int Request = ViewerCommon.COPYDATA_DWDATA_CAN_UPLOAD;
    }
}
