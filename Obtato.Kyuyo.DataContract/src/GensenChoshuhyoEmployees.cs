using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// The reply of GetGensenChoshuhyoEmployeesData: the year-end side passes it through without
    /// reading any member of it.
    /// </summary>
    [DataContract]
    public class GensenChoshuhyoEmployees
    {
    }
}
