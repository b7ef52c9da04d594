using System.Collections.Generic;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 証憑ビューア 処理結果コード
    /// </summary>
    public static class ViewerResultCode
    {

        /// <summary>エラー：複数ログイン（既に起動済み）</summary>
        public static readonly string ErrorAlreadyUserd = "Error_Already_Used";

        /// <summary>エラー：証憑ビューアーの起動失敗</summary>
        public static readonly string ErrorStartupFailed = "Error_Startup_Failed";

        /// <summary>メッセージ</summary>
        public static readonly Dictionary<string, string> MessageList = new Dictionary<string, string>()
        {
            {ErrorAlreadyUserd,"別のバージョンで起動済みです。"},
            {ErrorStartupFailed,"証憑ビューアーの起動に失敗しました。"},
        };
    }
}
