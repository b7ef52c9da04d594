using System.Runtime.InteropServices;

namespace Obtato.Kaikei.EtaxOnline.DataType
{
    /// <summary>
    /// ブートパラメータ結果
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("B124D27E-18E5-485A-A2CC-6046BF3F6989")]
    public interface IBootParamResult
    {
        /// <summary>
        /// モジュール-e-Tax間のセッション管理ID
        /// </summary>
        string SessionGuid { get; set; }


        /// <summary>
        /// e-Taxオンラインからのレスポンス
        /// </summary>
        EtaxOnlineResponse Response { get; set; }
    }
}
