using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    /// <summary>
    /// 年配列
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "year_array", ItemName = "year")]
    public class YearArray : List<Year>
    {
    }
}
