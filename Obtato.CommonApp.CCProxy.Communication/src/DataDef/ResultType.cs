namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 処理結果の種別です。数値はプロキシ側(Obtato.CommonApp.CCProxy.ResultType)と同じです。
    /// </summary>
    public enum ResultType
    {
        /// <summary>正常終了</summary>
        Success = 0,
        /// <summary>中断</summary>
        Abort = 1,
        /// <summary>異常終了</summary>
        Error = 2,
    }
}
