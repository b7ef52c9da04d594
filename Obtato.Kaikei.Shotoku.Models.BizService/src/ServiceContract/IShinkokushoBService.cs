using System;
using System.ServiceModel;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.ServiceContract
{
    /// <summary>
    /// 所得税申告書Bサービス。The one contract serves every form-B version address
    /// (ServiceEndpoint.ShinkokushoBService to ShinkokushoBServiceV15); the address picks the version.
    /// </summary>
    [ServiceContract]
    public interface IShinkokushoBService : IDisposable
    {
        /// <summary>
        /// 帳票データの読み込み。result is false when no saved data exists.
        /// </summary>
        [OperationContract]
        所得税申告書 LoadShinkokuBData(所得税申告書 data, out bool result);

        /// <summary>
        /// 帳票データの保存
        /// </summary>
        [OperationContract]
        bool SaveShinkokuBData(申告書B data);

        /// <summary>
        /// 印刷オプションの読み込み
        /// </summary>
        [OperationContract]
        申告書B LoadPrintOption(申告書B data);

        /// <summary>
        /// 印刷オプションの保存
        /// </summary>
        [OperationContract]
        bool SavePrintOption(申告書B data, Obtato.App.Kaikei.Plugin.VelleVex.MinusSignType minusType);

        /// <summary>
        /// 前年分のデータがあるか
        /// </summary>
        [OperationContract]
        bool IsExistPastYearData();
    }
}
