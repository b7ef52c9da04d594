/*
 * Parameterless exception whose message is always the ServiceResources.データアクセス中 resource string.
 */
namespace Obtato.Kaikei.Shotoku.Contract.ServiceContract
{
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// データアクセスができない状態でのサービスの呼び出しを通知
    /// </summary>
    public class DataAccessImpossibleException: System.Exception
    {
        public DataAccessImpossibleException()
            : base(ServiceResources.データアクセス中)
        { }
    }
}
