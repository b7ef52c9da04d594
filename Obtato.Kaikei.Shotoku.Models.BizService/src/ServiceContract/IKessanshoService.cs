using System;
using System.ServiceModel;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.ServiceContract
{
    /// <summary>
    /// 決算書サービス。The address suffix (一般, 農業, 不動産, 不動産兼業) and the filing kind pick the
    /// statement logic.
    /// </summary>
    [ServiceContract]
    public interface IKessanshoService : IDisposable
    {
        [OperationContract]
        所得税申告書 SumUpInternalKaikei(所得税申告書 data);

        [OperationContract]
        void SetTokubetsuKanjoFlg();

        [OperationContract]
        decimal? GetAoiroTokubetuKojoMaeAmount();

        [OperationContract]
        void SetCurrentFudosanAmount();

        [OperationContract]
        void SetKojoAmount();

        [OperationContract]
        void SaveChohyoData(所得税申告書 data);

        [OperationContract]
        void UpdateChohyoData(所得税申告書 data);

        [OperationContract]
        void ReloadSeparatelyCache();

        [OperationContract]
        void SetupFudosanShotokuMapping(bool isETax, int countPerPage);

        [OperationContract]
        void SetupKoteiShisanMapping(int countPerPage);

        [OperationContract]
        void SumUp();

        [OperationContract]
        所得税申告書 LoadChohyoData(所得税申告書 data, bool isETax);
    }
}
