/*
 * Keeps a list of file ids as one XML file. LoadFile returns whatever FileUtility.Deserialize
 * yields, and SaveFile rewrites the file from the current list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Presentation.Entity.File;

namespace Obtato.Drive.Client.Presentation.Entity.File
{
    [Serializable]
    [XmlRoot("RootFolder")]
    public class YDRootFolder
    {
        private const string FILE_PATH_Z220 = "YDRootFolder.Dat";

        public YDRootFolder()
        {
        }

        /// <summary>
        /// This list stays null on a new instance until it is assigned.
        /// </summary>
        [XmlElement("FileID")]
        public List<long> FileID { get; set; }

        public void Initialize()
        {
            FileUtility.Initialize<YDRootFolder>(this);
        }

        public static YDRootFolder LoadFile()
        {
            return FileUtility.Deserialize<YDRootFolder>(FILE_PATH_Z220);
        }

        public void SaveFile()
        {
            FileUtility.Serialize<YDRootFolder>(this, FILE_PATH_Z220);
        }
    }
}
