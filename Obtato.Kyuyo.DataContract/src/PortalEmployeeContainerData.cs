/*
 * Packs employee data for the portal page: each entry pairs an employee ID with basic info and
 * year-end status, and the list container carries many entries.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// マイページ用従業員情報
    /// </summary>
    [DataContract]
    public class PortalEmployeeContainerData
    {
        public PortalEmployeeContainerData()
        {
            // Creates the child objects here so instances built in code start with non-null
            // children; deserialized instances get whatever the sender sent.
            EmployeeBasicInfo = new EmployeeBasicInfoData();
            NenchoStatus = new EmployeeNenchoStatusData();
        }

        /// <summary>
        /// 従業員ID
        /// </summary>
        [DataMember]
        public long EmployeeID { get; set; }

        /// <summary>
        /// 従業員基礎情報
        /// </summary>
        [DataMember]
        public EmployeeBasicInfoData EmployeeBasicInfo { get; set; }

        /// <summary>
        /// 年調状況
        /// </summary>
        [DataMember]
        public EmployeeNenchoStatusData NenchoStatus { get; set; }
    }

    [DataContract]
    public class PortalEmployeeListContainerData
    {
        /// <summary>
        /// No constructor fills this list, so it is null until something assigns it.
        /// </summary>
        [DataMember]
        public List<PortalEmployeeContainerData> PortalEmployeeDatas { get; set; } 
    }
}
