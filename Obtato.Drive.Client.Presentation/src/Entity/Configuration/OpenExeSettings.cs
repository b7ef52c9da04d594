/*
 * Loads a table of file-opening rules from an embedded XML resource and answers which rule applies
 * to a file extension and, optionally, to the name of the associated executable. Initialize must
 * succeed before IsTarget is called, because it is what fills ConfigSettings. Lookups go through
 * GetSetting, which returns the first rule whose regular expressions match. Each
 * OpenExeSettingsItem maps between the associated executable's name and its own ExePath through a
 * single capture group, and it resolves its cache folder from a %SpecialFolder% prefix or an
 * absolute path. SettingItem holds per-executable details, including a tri-state multiple-start
 * flag.
 */
#region usings
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Obtato.Drive.Client.Common.Logging;
#endregion
namespace Obtato.Drive.Client.Presentation.Entity.Configuration
{
    /// <summary>
    /// ファイル起動設定読み込みクラス
    /// </summary>
    public class OpenExeSettings
    {
        /// <summary>
        /// 設定情報
        /// </summary>
        private OpenExeSettingsItems ConfigSettings { get; set; }
        /// <summary>
        /// OpenExeSettings初期化
        /// </summary>
        /// <returns></returns>
        public bool Initialize()
        {
            try
            {
                using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Obtato.Drive.Client.Presentation.Resources.OpenFileSettings.xml"))
                {
                    var serializer = new XmlSerializer(typeof(OpenExeSettingsItems));
                    ConfigSettings = (OpenExeSettingsItems)serializer.Deserialize(stream);
                }
            }
            catch (Exception)
            {
                // Any exception while reading or deserializing lands here. ConfigSettings keeps
                // its previous value, which is null if no load has succeeded.
                return false;
            }

            return true;
        }

        /// <summary>
        /// open対象の設定を取得
        /// </summary>
        /// <param name="ext">拡張子</param>
        /// <param name="relatedExeName">関連付けされている実行ファイル名。不明の場合は指定不要。</param>
        /// <returns>定義ファイル情報</returns>
        public OpenExeSettingsItem IsTarget(string ext, string relatedExeName = "")
        {
            // Throws NullReferenceException if Initialize has not succeeded, because
            // ConfigSettings is still null.
            return ConfigSettings.GetSetting(ext, relatedExeName);
        }
    }

    /// <summary>
    /// ファイル起動定義ファイルの情報を保有するクラス（ルート）
    /// </summary>
    [Serializable]
    [XmlType("openExeSettings")]
    public class OpenExeSettingsItems
    {
        /// <summary>
        /// 各設定情報
        /// </summary>
        [XmlElement("setting")]
        public List<OpenExeSettingsItem> Settings { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OpenExeSettingsItems()
        {
            // Keeps Settings non-null when the XML has no setting elements, so GetSetting can
            // enumerate it.
            Settings = Settings ?? new List<OpenExeSettingsItem>();
        }

        /// <summary>
        /// 指定した拡張子に該当するファイル起動定義ファイルの情報を取得
        /// </summary>
        /// <param name="ext">拡張子</param>
        /// <param name="relatedExeName">関連付けされている実行ファイル名。不明の場合は指定不要。</param>
        /// <returns></returns>
        public OpenExeSettingsItem GetSetting(string ext, string relatedExeName = "")
        {
            // A null or empty extension matches nothing and returns null, as does a table with no
            // matching rule.
            if (string.IsNullOrEmpty(ext))
            {
                return null;
            }

            // Rules are tried in XML order and the first match wins. Both tests ignore case and
            // match anywhere in the input unless the pattern is anchored, so pattern xlsx? matches
            // XLSX. A rule whose pattern is the empty default matches any input, and the
            // executable-name test is skipped when relatedExeName is empty.
            return this.Settings
                .FirstOrDefault(n => string.IsNullOrEmpty(relatedExeName)
                    ? Regex.IsMatch(ext, n.ExtPattern, RegexOptions.IgnoreCase)
                    : (Regex.IsMatch(ext, n.ExtPattern, RegexOptions.IgnoreCase) && Regex.IsMatch(relatedExeName, n.RelatedExeName, RegexOptions.IgnoreCase)));
        }
    }

    /// <summary>
    /// ファイル起動定義ファイルの情報を保有するクラス
    /// </summary>
    [Serializable]
    [XmlType("setting")]
    public class OpenExeSettingsItem
    {
        /// <summary>
        /// 実行可能ファイル情報
        /// </summary>
        [XmlElement("exe")]
        public List<SettingItem> Settings { get; set; }
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OpenExeSettingsItem()
        {
            // Unlike SettingItem, CanMultipleStarts here is a bool, so the attribute has no unset
            // state and defaults to false.
            Settings = Settings ?? new List<SettingItem>();

            //空だと正規表現でエラーになるのでブランクをいれておく
            ExtPattern = ExtPattern ?? "";
            RelatedExeName = RelatedExeName ?? "";
            Name = Name ?? "";
            ExePath = ExePath ?? "";
            CacheFolder = CacheFolder ?? "";
        }
        #endregion

        #region フィールドプロパティ
        /// <summary>
        /// 拡張子の正規表現
        /// </summary>
        [XmlAttribute("extPattern")]
        public string ExtPattern { get; set; }

        /// <summary>
        /// 関連付けされている実行ファイル名の正規表現
        /// </summary>
        [XmlAttribute("relatedExeName")]
        public string RelatedExeName { get; set; }

        /// <summary>
        /// 名前
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// 実行ファイルのパス（{0}を含む場合は関連付けされている実行ファイル名から置換）
        /// </summary>
        [XmlAttribute("exePath")]
        public string ExePath { get; set; }

        /// <summary>
        /// プレビュー対象ファイル格納ディレクトリ（%で囲んだ特殊フォルダ名を含むパス、もしくは絶対パス）
        /// </summary>
        [XmlAttribute("cacheFolder")]
        public string CacheFolder { get; set; }

        /// <summary>
        /// 複数起動可能かどうかを示すフラグ
        /// </summary>
        [XmlAttribute("canMultipleStarts")]
        public bool CanMultipleStarts { get; set; }
        #endregion
        #region メソッド
        /// <summary>
        /// 実行するファイルへのパスを取得
        /// </summary>
        /// <param name="relatedExePath">関連付けされている実行ファイル</param>
        /// <returns></returns>
        public string GetExePath(string relatedExePath)
        {
            if (string.IsNullOrEmpty(relatedExePath) || string.IsNullOrEmpty(ExePath))
            {
                return "";
            }

            // Without a {0} placeholder, ExePath is a fixed path and is returned as is.
            if (!this.ExePath.Contains("{0}"))
            {
                return this.ExePath;
            }

            // RelatedExeName is matched against the associated path and must contain exactly one
            // capture group, whose text from the first match fills {0}. Example: RelatedExeName
            // prog(\d+)\.exe, ExePath tool{0}.exe and path C:\bin\prog12.exe give group 1 = 12 and
            // the result tool12.exe. No match, or any other group count, returns an empty string.
            var matchCollection = Regex.Matches(relatedExePath, this.RelatedExeName, RegexOptions.IgnoreCase);
            if (matchCollection != null && matchCollection.Count > 0 && matchCollection[0].Groups.Count == 2)
            {
                return string.Format(this.ExePath, matchCollection[0].Groups[1].Value);
            }

            return "";
        }

        /// <summary>
        /// 関連付けされている実行ファイルへのパスを取得
        /// </summary>
        /// <param name="exePath">実行ファイル名</param>
        /// <returns></returns>
        public string GetAssociationPath(string exePath)
        {
            // This is the reverse of GetExePath: it rebuilds the associated executable name from
            // an executable file name, so ExePath must hold a {0} placeholder.
            if (string.IsNullOrEmpty(exePath) || string.IsNullOrEmpty(this.ExePath))
            {
                return "";
            }

            if (!this.ExePath.Contains("{0}"))
            {
                return "";
            }

            // Only the file-name part of exePath is matched, so any directory is ignored.
            var filename = Path.GetFileName(exePath);

            // Looks in RelatedExeName for parenthesised groups made only of digits, brackets,
            // hyphens and pipes, such as (1[0-9]) or (12|13); without one, the method returns an
            // empty string.
            var verMatcheCollection = Regex.Matches(this.RelatedExeName, @"\([0-9\[\]\-\|]*\)", RegexOptions.IgnoreCase);
            if (verMatcheCollection != null && verMatcheCollection.Count > 0)
            {
                // Each such group in RelatedExeName becomes {0}, while the first group's text
                // fills ExePath's placeholder. Example: RelatedExeName prog(1[0-9]) and ExePath
                // tool{0}.exe give the patterns prog{0} and tool(1[0-9]).exe. The file name
                // tool15.exe then yields group 1 = 15 and the result prog15.
                var relatedExePathPattern = Regex.Replace(this.RelatedExeName, @"\([0-9\[\]\-\|]*\)", @"{0}");
                var exePathPattern = this.ExePath.Replace("{0}", verMatcheCollection[0].Value);

                var exePathMatcheCollection = Regex.Matches(filename, exePathPattern, RegexOptions.IgnoreCase);
                if (exePathMatcheCollection != null && exePathMatcheCollection.Count > 0 && exePathMatcheCollection[0].Groups.Count == 2)
                {
                    return string.Format(relatedExePathPattern, exePathMatcheCollection[0].Groups[1].Value);
                }
            }

            return "";
        }

        /// <summary>
        /// プレビュー対象ファイル格納ディレクトリのフルパスを取得
        /// </summary>
        /// <returns>プレビュー対象ファイル格納ディレクトリのフルパス</returns>
        public string GetCacheFolder()
        {
            if (string.IsNullOrEmpty(CacheFolder))
            {
                return "";
            }

            // Without a %...% marker the path is returned as is when it is absolute.
            if (!CacheFolder.Contains("%"))
            {
                return Path.IsPathRooted(CacheFolder) ? CacheFolder : "";
            }

            //%特殊フォルダ名%とそれ以降のパスを抽出する
            var matchCollection = Regex.Matches(CacheFolder, @"%(.*)%(.*)");
            // The greedy pattern captures the name between the first and last % and the rest after
            // it; for example, %ApplicationData%\Cache gives ApplicationData and \Cache. The name
            // must be non-empty and free of directory separators, otherwise the value falls
            // through to the absolute-path check. The Enum.Parse inside is case-sensitive and
            // throws ArgumentException for a name that is not an Environment.SpecialFolder member,
            // and this method does not catch it.
            if (matchCollection.Count == 1 && matchCollection[0].Groups.Count == 3 && !string.IsNullOrEmpty(matchCollection[0].Groups[1].Value) && !matchCollection[0].Groups[1].Value.Contains(Path.DirectorySeparatorChar))
            {
                //%で囲まれた部分を特殊フォルダとみなしてパスを加工する
                var specialFolder = (Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), matchCollection[0].Groups[1].Value);
                var remainFolder = matchCollection[0].Groups[2].Value;
                // Leading separators are removed because Path.Combine returns its second argument
                // unchanged when that argument is rooted, which would drop the special-folder
                // path.
                while (remainFolder.StartsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    remainFolder = remainFolder.TrimStart(Path.DirectorySeparatorChar);
                }

                return Path.Combine(Environment.GetFolderPath(specialFolder), remainFolder);
            }

            // Reached when the % form is malformed, for example %% or a separator between the
            // markers; a rooted value is still accepted as is.
            if (Path.IsPathRooted(CacheFolder))
            {
                //絶対パスならそのまま戻す
                return CacheFolder;
            }

            return "";
        }
        #endregion
    }

    /// <summary>
    /// 実行ファイルごとのSettingの情報を保有するクラス
    /// </summary>
    [Serializable]
    [XmlType("exe")]
    public class SettingItem
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingItem()
        {
            // Every string attribute defaults to empty except CanMultipleStarts, which stays null
            // so that an absent attribute reads as unset.
            Name = Name ?? "";
            Ext = Ext ?? "";
            RegKey = RegKey ?? "";
            ConvertExtPattern = ConvertExtPattern ?? "";
            FileVersion = FileVersion ?? "";
            ConvertExtPatternForAE = ConvertExtPatternForAE ?? "";
        }
        #endregion
        #region フィールドプロパティ

        /// <summary>
        /// 名前
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// 定義された（対処プログラムを起動するかの判定用）拡張子
        /// </summary>
        [XmlAttribute("ext")]
        public string Ext { get; set; }

        /// <summary>
        /// paramsに指定するための値取得のレジストリキー
        /// </summary>
        [XmlAttribute("regKey")]
        public string RegKey { get; set; }

        /// <summary>
        /// 読み込みファイル一覧にタブを出すかどうか判定する拡張子の正規表現
        /// </summary>
        [XmlAttribute("convertExtPattern")]
        public string ConvertExtPattern { get; set; }

        /// <summary>
        /// AEサーバ対応の実行可能ファイルで読み込みファイル一覧にタブを出すかどうか判定する拡張子の正規表現
        /// </summary>
        [XmlAttribute("convertExtPatternForAE")]
        public string ConvertExtPatternForAE { get; set; }

        /// <summary>
        /// サポートしているファイルのバージョン
        /// </summary>
        [XmlAttribute("fileVersion")]
        public string FileVersion { get; set; }

        /// <summary>
        /// 複数起動の可否の設定の有無と複数起動実施フラグ
        /// </summary>
        [XmlAttribute("canMultipleStarts")]
        public string CanMultipleStarts { get; set; }

        /// <summary>
        /// 複数起動の可否の設定の有無と複数起動実施フラグ
        /// </summary>
        [XmlIgnore]
        public bool? CanMultipleStartsBoolValue
        {
            // Maps the raw attribute to a tri-state value. Empty or unrecognised text gives null,
            // and true or false in any letter case, such as TRUE, gives the matching bool.
            get
            {
                if (string.IsNullOrEmpty(CanMultipleStarts))
                {
                    return null;
                }
                else if (string.Equals(CanMultipleStarts, Boolean.TrueString, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
                else if (string.Equals(CanMultipleStarts, Boolean.FalseString, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
                else
                {
                    //対応していない文字列は未設定とみなす
                    return null;
                }
            }
        }
        #endregion
    }
}
