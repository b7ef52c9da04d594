using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Obtato.CommonApp.Print.rfd
{
    /// <summary>
    /// The header (init) fields of one RFD, in the order they were first put; putting a field
    /// again replaces its value.
    /// </summary>
    public class RFHValueList : IEnumerable<RFDHeaderInfo>
    {
        private readonly List<RFDHeaderInfo> items = new List<RFDHeaderInfo>();

        /// <summary>
        /// Name of the RFD the fields belong to.
        /// </summary>
        public string RFDName { get; set; }

        public void Put(RFDHeaderInfo info)
        {
            int index = items.FindIndex(item => item.str == info.str);
            if (index >= 0)
            {
                items[index] = info;
            }
            else
            {
                items.Add(info);
            }
        }

        public IEnumerable<RFDHeaderInfo> GetRFDHeaderInfoList()
        {
            return items;
        }

        public IEnumerator<RFDHeaderInfo> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Header fields of several RFDs, one list per RFD.
    /// </summary>
    public class RFDHeaderInfoList : List<RFHValueList>
    {
    }
}
