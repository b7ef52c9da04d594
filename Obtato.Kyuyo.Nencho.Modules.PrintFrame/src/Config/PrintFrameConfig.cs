/*
 * Root object that XmlSerializer reads and writes for PrintFrameConfig.xml, holding the
 * PrintFramePageConfig entries of every report window, looked up by report name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Util;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config
{
    /// <summary>
    /// PrintFrameConfig
    /// </summary>
    public class PrintFrameConfig
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintFrameConfig()
        {
            // Created here so Add works on a fresh instance, and a file with no entries still
            // gives an empty list rather than null.
            PrintFramePageConfigList = new List<PrintFramePageConfig>();
        }

        /// <summary>
        /// PrintFrameConfigのXmlSerialize対象プロパティ
        /// </summary>
        public List<PrintFramePageConfig> PrintFramePageConfigList { get; set; }

        /// <summary>
        /// Added
        /// </summary>
        /// <param name="config">config</param>
        public void Add(PrintFramePageConfig config)
        {
            // Appends without checking for an existing entry of the same report name; the
            // manager's lookup takes the first match.
            PrintFramePageConfigList.Add(config);
        }
    }
}
