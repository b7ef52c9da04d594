using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace Obtato.IxroTo.BizLogic.OnlineUpdate
{
    /// <summary>
    /// モジュールの対象 OS の 1 件です (&lt;Target OS="Win10" SP="" Platform="x64"/&gt;)。
    /// </summary>
    [DataContract]
    public class TargetOS
    {
        [DataMember]
        public string OS { get; set; }

        [DataMember]
        public string SP { get; set; }

        [DataMember]
        public string Platform { get; set; }

        internal static List<TargetOS> ReadTargets(XElement element)
        {
            return element.Elements("Target").Select(t => new TargetOS
            {
                OS = (string)t.Attribute("OS"),
                SP = (string)t.Attribute("SP"),
                Platform = (string)t.Attribute("Platform"),
            }).ToList();
        }
    }

    /// <summary>
    /// モジュール説明に埋め込まれた MSKB タグ (&lt;MSKB Name="KB..."&gt;&lt;Target .../&gt;&lt;/MSKB&gt;) の情報です。
    /// </summary>
    [DataContract]
    public class MSKBModuleInfo
    {
        /// <summary>更新プログラムの KB 名</summary>
        [DataMember]
        public string MSKBName { get; private set; }

        /// <summary>対象 OS の一覧</summary>
        [DataMember]
        public List<TargetOS> TargetOSList { get; private set; }

        /// <summary>
        /// タグを読み込みます。XML として読めないか Name がなければ false を返します。
        /// </summary>
        public bool ApplyAttribute(string xml)
        {
            try
            {
                var element = XElement.Parse(xml);
                var name = (string)element.Attribute("Name");
                if (element.Name != "MSKB" || string.IsNullOrEmpty(name))
                {
                    return false;
                }
                this.MSKBName = name;
                this.TargetOSList = TargetOS.ReadTargets(element);
                return true;
            }
            catch (System.Xml.XmlException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// モジュール説明に埋め込まれた OS タグ (&lt;OS&gt;&lt;Target .../&gt;&lt;/OS&gt;) の情報です。
    /// </summary>
    [DataContract]
    public class TargetOSModuleInfo
    {
        /// <summary>対象 OS の一覧</summary>
        [DataMember]
        public List<TargetOS> TargetOSList { get; private set; }

        /// <summary>
        /// タグを読み込みます。XML として読めないか対象 OS が 1 件もなければ false を返します。
        /// </summary>
        public bool IsMatchOS(string xml)
        {
            try
            {
                var element = XElement.Parse(xml);
                if (element.Name != "OS")
                {
                    return false;
                }
                this.TargetOSList = TargetOS.ReadTargets(element);
                return this.TargetOSList.Count > 0;
            }
            catch (System.Xml.XmlException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// モジュール説明に埋め込まれた PV タグ (&lt;PV From="13.0.1" To="13.0.5"/&gt;) の情報です。
    /// 製品のバージョンが範囲内のときだけ導入できます。片方の端は省略できます。
    /// </summary>
    [DataContract]
    public class PVModuleInfo
    {
        [DataMember]
        public Version From { get; private set; }

        [DataMember]
        public Version To { get; private set; }

        /// <summary>タグを読み込みます。読めなければ null を返します。</summary>
        public static PVModuleInfo CreateFromXml(string xml)
        {
            try
            {
                var element = XElement.Parse(xml);
                var from = (string)element.Attribute("From");
                var to = (string)element.Attribute("To");
                if (element.Name != "PV" || (string.IsNullOrEmpty(from) && string.IsNullOrEmpty(to)))
                {
                    return null;
                }
                return new PVModuleInfo
                {
                    From = string.IsNullOrEmpty(from) ? null : new Version(from),
                    To = string.IsNullOrEmpty(to) ? null : new Version(to),
                };
            }
            catch (Exception ex) when (ex is System.Xml.XmlException || ex is FormatException || ex is ArgumentException || ex is OverflowException)
            {
                return null;
            }
        }

        /// <summary>製品のバージョンが範囲内 (両端を含む) かどうかを返します。</summary>
        public bool IsMatchVersion(Version productVersion)
        {
            return (this.From == null || productVersion >= this.From)
                && (this.To == null || productVersion <= this.To);
        }
    }
}
