using System;
using System.IO;
using System.Runtime.Serialization;

namespace Obtato.IxroTo.BizLogic.Client
{
    /// <summary>
    /// サーバーが発行したこの PC の識別子 (発行日と番号) です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class ComID
    {
        public ComID(DateTime date, uint number)
        {
            this.Date = date;
            this.Number = number;
        }

        /// <summary>発行日 (UTC)</summary>
        [DataMember]
        public DateTime Date { get; private set; }

        /// <summary>番号</summary>
        [DataMember]
        public uint Number { get; private set; }
    }

    /// <summary>
    /// 発行された ComID を保存するファイルです。
    /// </summary>
    public class ComIDFile
    {
        private const string FileName = "ComID.xml";

        private ComIDFile(ComID comID)
        {
            this.ComID = comID;
        }

        public ComID ComID { get; private set; }

        /// <summary>保存済みのファイルを読みます。なければ null を返します。</summary>
        internal static ComIDFile Open(string directory)
        {
            string path = Path.Combine(directory, FileName);
            if (!File.Exists(path))
            {
                return null;
            }
            using (var stream = File.OpenRead(path))
            {
                return new ComIDFile((ComID)new DataContractSerializer(typeof(ComID)).ReadObject(stream));
            }
        }

        /// <summary>ComID を保存してファイルを作ります。</summary>
        internal static ComIDFile Create(string directory, ComID comID)
        {
            using (var stream = File.Create(Path.Combine(directory, FileName)))
            {
                new DataContractSerializer(typeof(ComID)).WriteObject(stream, comID);
            }
            return new ComIDFile(comID);
        }
    }
}
