namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    /// <summary>
    /// スマート連携の操作の種類(SmartOperationOption.SettingMode の値)です。
    /// </summary>
    public enum SettingMode
    {
        /// <summary>仕訳連携(取引の取込)</summary>
        Smart = 0,
        /// <summary>各種設定画面</summary>
        Setting = 1,
    }

    /// <summary>
    /// 連携処理のエラーコードです。
    /// </summary>
    public static class ErrorCode
    {
        /// <summary>想定外のエラー</summary>
        public const int ERROR_UNDEFINED = 999;
    }

    /// <summary>
    /// ポーリングサーバーとの通信の結果です。
    /// </summary>
    public enum ReturnStatus
    {
        /// <summary>通信エラー</summary>
        ReturnStatus_Error_WebException = 990,
    }
}
