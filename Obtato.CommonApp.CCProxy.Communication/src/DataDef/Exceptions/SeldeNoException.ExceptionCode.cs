namespace Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions
{
    public partial class SeldeNoException
    {
        /// <summary>
        /// ドライブ側の処理で起きたエラーの結果コードです(呼出し元へ ResultCode として返ります)。
        /// </summary>
        public static class ExceptionCode
        {
            /// <summary>圧縮データの展開に失敗した</summary>
            public const int FailedDecompression = 73010;
            /// <summary>キャッシュの初期化に失敗した</summary>
            public const int FailedInitializeCache = 73020;
            /// <summary>ファイルを開けなかった</summary>
            public const int FailedOpenFile = 73030;
            /// <summary>指定されたデータがない</summary>
            public const int NoneOfDesignate = 73060;
            /// <summary>プロセス情報(WMI)の取得に失敗した</summary>
            public const int WMIError = 73070;
            /// <summary>想定外のエラー</summary>
            public const int UnkownError = 73900;
        }
    }
}
