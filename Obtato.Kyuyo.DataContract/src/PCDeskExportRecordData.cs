/*
 * Holds one exported record for each employee and sequence number, with its export time and the
 * exported lines; ExportData stays null until the sender fills it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class PCDeskExportRecordData
    {

        [DataMember]
        public long Sequence { get; set; }

        [DataMember]
        public DateTime ExportDateTime { get; set; }

        [DataMember]
        public long EmployeeID { get; set; }

        [DataMember]
        public List<string> ExportData { get; set; }
    }
}
