/*
 * Mapping model for a list of licence entries, each holding a licence code and a status as
 * strings.
 */
using System.Collections.Generic;

namespace Obtato.VoucherViewer.Model
{
    // API仕様へMapping用Model
    using System.Runtime.Serialization;
    
    public class licence_list : List<licence>
    {
    }

    public class licence
    {
        [DataMember]
        public string licence_code { get; set; }

        [DataMember]
        public string licence_status { get; set; }
    }
}
