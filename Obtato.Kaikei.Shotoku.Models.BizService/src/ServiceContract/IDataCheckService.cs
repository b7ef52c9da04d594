using System;
using System.Collections.Generic;
using System.ServiceModel;
using BizLogic = Obtato.Kaikei.Shotoku.Models.BizService.BizLogic;

namespace Obtato.Kaikei.Shotoku.ServiceContract
{
    /// <summary>
    /// WCF exposes only methods marked OperationContract, and every method here carries one. This
    /// contract has the same seventeen methods and signatures as IDataCheckLogic, but not its
    /// version properties.
    /// </summary>
    [ServiceContract]
    public interface IDataCheckService : IDisposable
    {
        [OperationContract]
        IDictionary<int, int> GetKurimodoshiAmountKubun();

        [OperationContract]
        IDictionary<int, int> GetKuriireAmountKubun();

        [OperationContract]
        IDictionary<int, int> GetSenjuuKyuuyo();

        /// <summary>
        /// double?[] is the same type as System.Nullable&lt;double&gt;[] in the logic interface, so
        /// any entry may be null.
        /// </summary>
        [OperationContract]
        double?[] GetFutsuShokyakuAmounts(bool isMain);

        [OperationContract]
        double GetKojomaeAmount(bool isMain);

        [OperationContract]
        double GetKojoAmount(bool isMain);

        [OperationContract]
        bool IsDataChanged();
        /// <summary>
        /// The blank line after the attribute does not detach it, so IsValidBeginBalance is still
        /// an operation, and the same holds for the following methods.
        /// </summary>
        [OperationContract]

        bool IsValidBeginBalance();
        [OperationContract]

        bool IsValidBalance();
        [OperationContract]

        bool IsValidFukugoZandaka();
        [OperationContract]

        bool IsValidMikakuteiKanjo();
        [OperationContract]

        bool IsValidShonin();
        [OperationContract]

        bool IsValidShoninPrevNendo();
        /// <summary>
        /// Despite the IsValid prefix, it returns an int array rather than a bool.
        /// </summary>
        [OperationContract]

        int[] IsValidZandakaShiroiro(bool isMain);

        [OperationContract]
        string GetFukugoKamokuName();
        [OperationContract]
        string GetKamokuName(int id);

		[OperationContract]
		bool IsValidUsageLimitShiwake();

    }    
}
