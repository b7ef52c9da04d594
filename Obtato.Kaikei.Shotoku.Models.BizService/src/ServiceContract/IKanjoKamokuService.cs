/*
 * WCF contract for reading and writing one 勘定科目設定 value by field name. The Name settings publish
 * the operations as GetKanjoKamoku and SetKanjoKamoku, while the C# method names stay Get and Set.
 */
using System.ServiceModel;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.BizService.BizLogic;

namespace Obtato.Kaikei.Shotoku.ServiceContract
{
    /// <summary>
    /// 勘定科目設定サービス 勘定科目設定サービス用
    /// </summary>
    [System.ServiceModel.ServiceContract]
    public interface IKanjoKamokuService
        : System.IDisposable
    {
        #region メソッド

        /// <summary>
        /// 項目名を指定し、勘定科目設定DBから値を取得する。
        /// </summary>
        /// <param name="fieldName">項目名</param>
        /// <returns>取得した値</returns>
        [OperationContract(Name = "GetKanjoKamoku")]
        勘定科目設定 Get(string fieldName);

        /// <summary>
        /// Without the Name override, the operation would be published under the generic name Set.
        /// </summary>
        [OperationContract(Name = "SetKanjoKamoku")]
        bool Set(勘定科目設定 data);

        #endregion
    }
}
