/*
 * Carries a list of named label colours, each with an ID and its red, green and blue parts; the
 * list is null until assigned, since no constructor creates it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class LabelColorContainerData
    {
        [DataMember]
        public List<LabelColorData> LabelColors { get; set; }

        [DataContract]
        public class LabelColorData
        {
            [DataMember]
            public Int64 ID { get; set; }
            [DataMember]
            public string Name { get; set; }
            /// <summary>
            /// The parts are plain ints, so nothing here keeps them within 0 to 255, and any
            /// consumer building a colour has to apply that range.
            /// </summary>
            [DataMember]
            public int ColorR { get; set; }
            [DataMember]
            public int ColorG { get; set; }
            [DataMember]
            public int ColorB { get; set; }
        }
    }
}
