/*
 * Loads the open-exe rules from an XML resource embedded in this assembly and answers which rule
 * applies to a file extension. OpenExeSettings deserializes the resource into OpenExeSettingsItems
 * in Initialize. Initialize must succeed before IsTarget is called, because ConfigSettings is set
 * only there. Each OpenExeSettingsItem ties an extension pattern and a related-file pattern to an
 * executable path template with a {0} slot, converts between the two paths through one regex
 * capture group, and resolves a cache folder. SettingItem entries list the per-version registry
 * keys and optional overrides that ConvertVersion reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using System.Linq;
using System.Text.RegularExpressions;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Utility
{
    /// <summary>
    /// 拡張子から関連付けたい元ファイルパスを取得
    /// </summary>
    public class OpenExeSettings
    {
        /// <summary>
        /// ファイル情報XML
        /// </summary>
        private const string OPEN_FILE_SETTINGS_XML = "Obtato.CommonApp.CCProxy.Communication.DTYD.Resources.OpenFileSettings.xml";

        /// <summary>
        /// ファイル情報
        /// </summary>
        private OpenExeSettingsItems ConfigSettings { get; set; }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <returns>初期化するどうか</returns>
        public bool Initialize()
        {
            try
            {
                // Any failure, including a missing resource, returns false and leaves
                // ConfigSettings as it was, because the assignment happens only after Deserialize
                // succeeds.
                using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(OPEN_FILE_SETTINGS_XML))
                {
                    var s = new XmlSerializer(typeof(OpenExeSettingsItems));
                    this.ConfigSettings = (OpenExeSettingsItems)s.Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイルのチェック
        /// </summary>
        /// <param name="ext">拡張子</param>
        /// <param name="relatedExeName">関連付けたい元ファイル</param>
        /// <returns>ﾌｧｲﾙ</returns>
        public OpenExeSettingsItem IsTarget(string ext, string relatedExeName = "")
        {
            // Delegates to GetSetting; an empty relatedExeName matches on the extension alone.
            return this.ConfigSettings.GetSetting(ext, relatedExeName);
        }
    }

    /// <summary>
    /// 拡張子から関連付けたい元ファイルパスを取得
    /// </summary>
    [Serializable]
    [XmlType("openExeSettings")]
    public class OpenExeSettingsItems
    {
        /// <summary>
        /// ファイル情報
        /// </summary>
        [XmlElement("setting")]
        public List<OpenExeSettingsItem> Settings { get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OpenExeSettingsItems()
        {
            // Deserialization runs this constructor first, so the list starts non-null even when
            // the XML has no setting elements.
            this.Settings = this.Settings ?? new List<OpenExeSettingsItem>();
        }

        /// <summary>
        /// ファイル情報の取得
        /// </summary>
        /// <param name="ext">拡張子</param>
        /// <param name="relatedExeName">関連付けたい元ファイル</param>
        /// <returns>ファイル情報</returns>
        public OpenExeSettingsItem GetSetting(string ext, string relatedExeName = "")
        {
            // An empty extension never matches. Otherwise the first setting in XML order wins:
            // without relatedExeName only ExtPattern must match, and with it RelatedExeName must
            // match too. Both are case-insensitive regexes that may match anywhere in the string,
            // and an empty pattern matches everything.
            if (string.IsNullOrEmpty(ext))
            {
                return null;
            }
                        // 関連付けたい元ﾌｧｲﾙなし                             || 拡張子マッチ
            return this.Settings.FirstOrDefault(n => string.IsNullOrEmpty(relatedExeName) ? (Regex.IsMatch(ext, n.ExtPattern, RegexOptions.IgnoreCase))
                        // 関連付けたい元ﾌｧｲﾙ　　　 　　　　　　|| 拡張子マッチ                 || 元ﾌｧｲﾙマッチ
                        : (Regex.IsMatch(ext, n.ExtPattern, RegexOptions.IgnoreCase) && Regex.IsMatch(relatedExeName, n.RelatedExeName, RegexOptions.IgnoreCase)));
        }
    }

    /// <summary>
    /// ファイル情報
    /// </summary>
    [Serializable]
    [XmlType("setting")]
    public class OpenExeSettingsItem
    {
        /// <summary>
        /// ファイル情報
        /// </summary>
        [XmlElement("exe")]
        public List<SettingItem> Settings { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OpenExeSettingsItem()
        {
            // Attributes missing from the XML read as "" rather than null, and canMultipleStarts
            // defaults to false.
            this.Settings = this.Settings ?? new List<SettingItem>();
            this.ExtPattern = this.ExtPattern ?? "";
            this.RelatedExeName = this.RelatedExeName ?? "";
            this.Name = this.Name ?? "";
            this.ExePath = this.ExePath ?? "";
            this.CacheFolder = this.CacheFolder ?? "";
        }

        /// <summary>
        /// 拡張子情報
        /// </summary>
        [XmlAttribute("extPattern")]
        public string ExtPattern { get; set; }

        /// <summary>
        /// 関連付けたい元ファイル
        /// </summary>
        [XmlAttribute("relatedExeName")]
        public string RelatedExeName { get; set; }

        /// <summary>
        /// 製品
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// 実行ファイルパス
        /// </summary>
        [XmlAttribute("exePath")]
        public string ExePath { get; set; }

        /// <summary>
        /// キャッシュフォルダパス
        /// </summary>
        [XmlAttribute("cacheFolder")]
        public string CacheFolder { get; set; }

        /// <summary>
        /// 複数起動するかどうか
        /// </summary>
        [XmlAttribute("canMultipleStarts")]
        public bool CanMultipleStarts { get; set; }

        /// <summary>
        /// 指定のパスから起動ファイルパスを取得
        /// </summary>
        /// <param name="relatedExePath">指定のパス</param>
        /// <returns>起動ファイルパス</returns>
        public string GetExePath(string relatedExePath)
        {
            // Either input being empty gives "", which ConvertVersion treats as no mapping,
            // keeping the original path.
            if (string.IsNullOrEmpty(relatedExePath) || string.IsNullOrEmpty(this.ExePath))
            {
                return "";
            }

            // A fixed exePath without {0} is returned whatever the related path is.
            if (!this.ExePath.Contains("{0}"))
            {
                return this.ExePath;
            }

            // RelatedExeName must match with exactly one capture group, since Groups.Count also
            // counts the whole match, and the first match fills {0}. For example, with
            // RelatedExeName Data(\d+)\.lst and exePath ..\Bin{0}\run.exe, the path
            // C:\W\Data12.lst gives ..\Bin12\run.exe.
            var resultExePath = Regex.Matches(relatedExePath, this.RelatedExeName, RegexOptions.IgnoreCase);
            if (resultExePath != null && resultExePath.Count > 0 && resultExePath[0].Groups.Count == 2)
            {
                return string.Format(ExePath, resultExePath[0].Groups[1].Value);
            }

            return "";
        }

        /// <summary>
        /// 指定のパスから関連付けたい元ファイルパスを取得
        /// </summary>
        /// <param name="exePath">指定のパス</param>
        /// <returns>ファイルパス</returns>
        public string GetAssociationPath(string exePath)
        {
            // This is the reverse of GetExePath, so only templated exePath values can be mapped
            // back.
            if (string.IsNullOrEmpty(exePath) || string.IsNullOrEmpty(this.ExePath))
            {
                return "";
            }

            if (!this.ExePath.Contains("{0}"))
            {
                return "";
            }

            // Only the executable's file name is matched, not its folder.
            var file = Path.GetFileName(exePath);

            // The capture group is recognised only as a parenthesised run of digits, brackets,
            // hyphens and pipes. A group such as (\d+) is not recognised, so the result is then
            // "".
            var groups = Regex.Matches(this.RelatedExeName, @"\([0-9\[\]\-\|]*\)", RegexOptions.IgnoreCase);
            if (groups != null && groups.Count > 0)
            {
                // Every such group in RelatedExeName becomes {0}, and the first one replaces {0}
                // in exePath to build the pattern. For example, with RelatedExeName
                // Data([0-9][0-9]) and exePath Run{0}.exe, the file Run12.exe captures 12 and
                // yields Data12.
                var related = Regex.Replace(this.RelatedExeName, @"\([0-9\[\]\-\|]*\)", "{0}");
                var format = this.ExePath.Replace("{0}", groups[0].Value);
                var targetGroup = Regex.Matches(file, format, RegexOptions.IgnoreCase);
                if (targetGroup != null && targetGroup.Count > 0 && targetGroup[0].Groups.Count == 2)
                {
                    return string.Format(related, targetGroup[0].Groups[1].Value);
                }
            }

            return "";
        }

        /// <summary>
        /// キャッシュフォルダ取得
        /// </summary>
        /// <returns>キャッシュフォルダパス</returns>
        public string GetCacheFolder()
        {
            // An unset cache folder resolves to "".
            if (string.IsNullOrEmpty(this.CacheFolder))
            {
                return "";
            }

            // スペシャルフォルダ指定がない場合は対象外
            if (!this.CacheFolder.Contains("%"))
            {
                return "";
            }

            // The greedy groups split the value at its first and last percent signs, so
            // %LocalApplicationData%\App\Cache gives LocalApplicationData and \App\Cache.
            var pathGroups = Regex.Matches(this.CacheFolder, @"%(.*)%(.*)");
            // A separator between the percent signs means no special folder name is present, so
            // the value falls through to the rooted-path check. Enum.Parse is case-sensitive and
            // throws for a name that is not an Environment.SpecialFolder member.
            if (pathGroups.Count == 1 && pathGroups[0].Groups.Count == 3 && !string.IsNullOrEmpty(pathGroups[0].Groups[1].Value) 
                && !pathGroups[0].Groups[1].Value.Contains(Path.DirectorySeparatorChar))
            {
                // スペシャルフォルダパス
                var sp = (System.Environment.SpecialFolder)Enum.Parse(typeof(System.Environment.SpecialFolder), pathGroups[0].Groups[1].Value);

                // 後方パス
                var lp = pathGroups[0].Groups[2].Value;
                // Leading separators are stripped, because Path.Combine returns a rooted second
                // argument alone and would drop the special folder.
                while (lp.StartsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    lp = lp.TrimStart(Path.DirectorySeparatorChar);
                }

                return Path.Combine(Environment.GetFolderPath(sp), lp);
            }

            // A rooted value that contains % but no usable special folder is returned unchanged;
            // anything else gives "".
            if (Path.IsPathRooted(this.CacheFolder))
            {
                return this.CacheFolder;
            }

            return "";
        }
    }

    /// <summary>
    /// ファイル情報
    /// </summary>
    [Serializable]
    [XmlType("exe")]
    public class SettingItem
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingItem()
        {
            // Absent attributes read as "", so an unset convertExtPattern matches every extension
            // and an unset fileVersion skips the version check. CanMultipleStarts is not
            // defaulted, so an absent attribute stays null and yields no override.
            this.Name = this.Name ?? "";
            this.Ext = this.Ext ?? "";
            this.RegKey = this.RegKey ?? "";
            this.ConvertExtPattern = this.ConvertExtPattern ?? "";
            this.FileVersion = this.FileVersion ?? "";
        }

        /// <summary>
        /// 製品
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// 拡張子
        /// </summary>
        [XmlAttribute("ext")]
        public string Ext { get; set; }

        /// <summary>
        /// レジストリキー
        /// </summary>
        [XmlAttribute("regKey")]
        public string RegKey { get; set; }

        /// <summary>
        /// Convert対象拡張子
        /// </summary>
        [XmlAttribute("convertExtPattern")]
        public string ConvertExtPattern { get; set; }

        /// <summary>
        /// 実行ファイルのバージョン
        /// </summary>
        [XmlAttribute("fileVersion")]
        public string FileVersion { get; set; }

        /// <summary>
        /// 複数起動するかどうか
        /// </summary>
        [XmlAttribute("canMultipleStarts")]
        public string CanMultipleStarts { get; set; }

        /// <summary>
        /// 複数起動するかどうか
        /// </summary>
        [XmlIgnore]
        public bool? CanMultipleStartsBoolValue
        {
            // Tri-state: "true" or "false" in any letter case map to the matching bool. Empty or
            // any other text gives null, and ConvertVersion then uses the parent setting's flag.
            get
            {
                if (string.IsNullOrEmpty(this.CanMultipleStarts))
                {
                    return null;
                }

                if (string.Equals(this.CanMultipleStarts, bool.TrueString, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                if (string.Equals(this.CanMultipleStarts, bool.FalseString, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                return null;
            }
        }
    }
}
