/*
 * Keeps an ordered collection of History entries, each holding an index and an ID, as one XML
 * file. LoadFile returns whatever FileUtility.Deserialize yields, and SaveFile rewrites the file
 * from the current collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Presentation.Entity.File;

namespace Obtato.Drive.Client.Presentation.Entity.File
{
    [Serializable]
    [XmlRoot("ShareUser")]
    public class YDShareUser
    {
        private const string FILE_PATH_Z310 = "YDShareUser.Dat";

        public YDShareUser()
        {
            // An ObservableCollection raises CollectionChanged on each addition or removal, so its
            // listeners see changes to History.
            History = new ObservableCollection<History>();
        }

        [XmlElement("History")]
        public ObservableCollection<History> History { get; set; }

        public void Initialize()
        {
            FileUtility.Initialize<YDShareUser>(this);
        }

        public static YDShareUser LoadFile()
        {
            return FileUtility.Deserialize<YDShareUser>(FILE_PATH_Z310);
        }

        public void SaveFile()
        {
            FileUtility.Serialize<YDShareUser>(this, FILE_PATH_Z310);
        }
    }

    [Serializable]
    public class History
    {
        [XmlElement("Index")]
        public Int32 Index { get; set; }

        [XmlElement("MypageID")]
        public String MypageID { get; set; }
    }
}
