namespace Obtato.CommonApp.CCProxy.Communication.DTSmart
{
    /// <summary>
    /// 推論フィードバックの初期記帳可能判定Op結果
    /// </summary>
    public class SmartInitialAccountingResult
    {
        /// <summary>
        /// 処理結果
        /// </summary> 
        public enum ResultType
        {
            /// <summary>
            /// 成功
            /// </summary> 
            Success = 1,
            /// <summary>
            /// 事業所名が変わっている
            /// </summary>
            OfficeNameMismatch = 2,
            /// <summary>
            /// 再ログインが必要
            /// </summary> 
            LoginFail = 3,
            /// <summary>
            /// その他のエラー
            /// </summary> 
            OtherError = 4
        }
    }
}
