using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.IxroTo.Controls;
using Obtato.NorviTor.Downloader;
using static Obtato.NorviTor.UpdateListServiceRef.UpdateListRes_V2_0;

namespace Obtato.NorviTor.UpdateFireworks
{
    /// <summary>
    /// 更新モジュール情報を提供します。
    /// </summary>
    [DataContract]
    public class UpdateModuleInfo : UpdateModuleInfo_V2_0, IDownloadableModule
    {
        [DataMember]
        private MSKBModuleInfo mskbInfo;

        [DataMember]
        private PVModuleInfo pvInfo;

        [DataMember]
        private TargetOSModuleInfo osInfo;

        /// <summary>
        /// <see cref="UpdateModuleInfo"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="parent">親である <see cref="ProductModuleCollection"/> </param>
        /// <param name="original">元データである <see cref="UpdateModuleInfo_V2_0"/> </param>
        public UpdateModuleInfo(ProductModuleCollection parent, UpdateModuleInfo_V2_0 original)
        {
            // Parent must be set before the Extract calls, because CanInstall and IsInstalled read
            // the parent's version and installed list.
            Parent = parent;
            action = original.action;
            cmd_line_info = original.cmd_line_info;
            description = original.description;
            description_url = original.description_url;
            dl_status = original.dl_status;
            ExtensionData = original.ExtensionData;
            filename = original.filename;
            filesize = original.filesize;
            module_id = original.module_id;
            module_name = original.module_name;
            password = original.password;
            required = original.required;
            segment = original.segment;
            timestamp = original.timestamp;
            url = original.url;

            // Each Extract call removes its tag from description, so the order of these calls
            // decides what the next pattern sees.
            mskbInfo = ExtractMSKBInfo();

            pvInfo = ExtractPVInfo();

            osInfo = ExtractOSInfo();

            WithoutCloneWait = ExtractNoCloneWaitInfo();

            // Throws on an unparseable timestamp; the collection's AddUpdateModules catches this
            // and skips the entry.
            TimeStamp = DateTime.Parse(timestamp, CultureInfo.InvariantCulture);

            Segment = Segment.Parse(segment);

            IsVisible = true;
        }

        /// <summary>
        /// 親である <see cref="ProductModuleCollection"/> を取得します。
        /// </summary>
        /// <value> 親である <see cref="ProductModuleCollection"/>。 </value>
        public ProductModuleCollection Parent { get; internal set; }

        /// <summary>
        /// 選択されているかどうかを表す <see cref="bool"/> を取得します。
        /// </summary>
        /// <value> 選択されていれば<c>true</c>、選択されていなければ<c>false</c>。 </value>
        [DataMember]
        private bool isSelected;
        /// <summary>
        /// Raises change notification so a bound list updates its check state.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// ダウンロードの有効性チェックコマンドを表す <see cref="CheckingCommand"/>
        /// を取得します。
        /// </summary>
        /// <value> <see cref="CheckingCommand"/>
        /// </value>
        public CheckingCommand Checking { get; set; }

        /// <summary>
        /// 必須かどうかを表す <see cref="bool"/> を取得します。
        /// </summary>
        /// <value> 必須であれば<c>true</c>、必須でなければ<c>false</c>。 </value>
        public bool IsRequired
        {
            get
            {
                // Required and urgent are separate values of the same field, so at most one of
                // them is true.
                return required == (int)DownloadFlag.Required;
            }
        }

        /// <summary>
        /// 必須以上であるかどうかを表す <see cref="bool"/>
        /// を取得します。
        /// </summary>
        /// <value> 必須以上であれば<c>true</c>、必須以下であれば<c>false</c>。 </value>
        public bool IsMoreThanRequired
        {
            get
            {
                return this.IsUrgent || this.IsRequired;
            }
        }

        /// <summary>
        /// 緊急かどうかを表す <see cref="bool"/> を取得します。
        /// </summary>
        /// <value> 緊急であれば<c>true</c>、緊急でなければ<c>false</c>。 </value>
        public bool IsUrgent
        {
            get
            {
                return required == (int)DownloadFlag.Urgent;
            }
        }
        #region IDownloadableModule メンバ
        /// <summary>
        /// モジュールのファイルサイズをバイト単位で表す <see cref="long"/>
        /// を取得または設定します。
        /// </summary>
        /// <value> パッチファイルのファイルサイズをバイト単位で表す <see cref="long"/>
        /// 。 </value>
        public long FileSizeByte
        {
            get { return filesize; }
            // The value is cast to int, so sizes above int.MaxValue wrap around.
            set { filesize = (int)value; }
        }

        /// <summary>
        /// モジュールへの表示形式単位で表す <see cref="string"/>
        /// を取得します。
        /// </summary>
        /// <value> モジュールへの表示形式単位で表す <see cref="string"/>
        /// 。 </value>
        public string FileSize
        {
            get
            {
                return GetFileSizeString(filesize);
            }
        }

        /// <summary>
        /// モジュールの公開日を表す <see cref="DateTime"/>
        /// を取得します。
        /// </summary>
        /// <value> モジュールの公開日を表す <see cref="DateTime"/>
        /// 。 </value>
        [DataMember]
        public DateTime TimeStamp { get; private set; }

        /// <summary>
        /// 公開日（日時）表す <see cref="string"/>
        /// を取得します。
        /// </summary>
        /// <value> 公開日（日時）を表す <see cref="string"/>
        /// 。 </value>
        public string TimeStampText
        {
            get
            {
                // Uses the invariant culture with a fixed pattern, so the shown text does not
                // depend on the PC's regional settings.
                return this.TimeStamp.ToString("yyyy'/'MM'/'dd HH':'mm':'ss", CultureInfo.InvariantCulture);
            }
        }
        #endregion
        /// <summary>
        /// MSKBモジュールかどうかを表す <see cref="bool"/>
        /// を取得します。
        /// </summary>
        /// <value> MSKBモジュールであれば<c>true</c>、そうでなければ<c>false</c>。 </value>
        public bool IsMSKB
        {
            get { return mskbInfo != null; }
        }

        /// <summary>
        /// UserSegment <see cref="Segment"/>
        /// を取得します。
        /// </summary>
        /// <value> UserSegment を表す <see cref="Segment"/>
        /// 。 </value>
        [DataMember]
        public Segment Segment { get; private set; }

        /// <summary>
        /// 表示されるかどうかを表す <see cref="bool"/>
        /// を取得（をする場合使用）します。
        /// </summary>
        /// <value> 表示される(true)/されない(false)を表す <see cref="bool"/>
        /// 。 </value>
        [DataMember]
        public bool IsVisible { get; set; }

        /// <summary>
        /// モジュール情報を表す <see cref="MSKBModuleInfo"/>
        /// を取得します。
        /// </summary>
        /// <value> モジュール情報を表す <see cref="MSKBModuleInfo"/>
        /// 。 </value>
        public MSKBModuleInfo MSKBInfo
        {
            get
            {
                return mskbInfo;
            }
        }

        /// <summary>
        /// 自動クローン設定の「パンくず」待機を無視するかを表す <see cref="bool"/>
        /// を取得します。
        /// </summary>
        /// <value>自動クローン設定の「パンくず」待機を無視する場合 <c>true</c>。
        /// そうでなければ <c>false</c>。</value>
        [DataMember]
        public bool WithoutCloneWait { get; private set; }

        #region メソッド

        /// <summary>
        /// 与えられた引数が、試算表のユーザ区分以上であるかを判定する。
        /// </summary>
        /// <param name="userSegment">判定対象の値。</param>
        /// <returns>ユーザセグメント以上である場合は<c>true</c>、そうでない場合は<c>false</c>。</returns>
        public bool IsInstallableSegment(Segment userSegment)
        {
            // K and M segments can be installed for any user; other segments must be at or below
            // the user's segment.
            return userSegment.IsUpperSegment(this.Segment) || Segment == Segment.K || Segment == Segment.M;
        }

        /// <summary>
        /// インストール対象となっているか否かを取得する。
        /// </summary>
        /// <returns></returns>
        public bool CanInstall()
        {
            // A module that carries both an MSKB tag and an OS tag is never installable.
            if ((osInfo != null) && (mskbInfo != null)) return false;

            if (mskbInfo != null)
            {
                // At least one listed target OS must match this PC.
                if (mskbInfo.TargetOSList.FirstOrDefault(os => OSCheckUtility.OSCheckVerifier.Verify(os.OS, os.SP, os.Platform)) == null) return false;
            }

            if (pvInfo != null)
            {
                // Compares against the parent's product file version, so Parent must be set.
                if (!pvInfo.IsMatchVersion(Parent.ProductVersion)) return false;
            }

            if (osInfo != null)
            {
                if (osInfo.TargetOSList.FirstOrDefault(os => OSCheckUtility.OSCheckVerifier.Verify(os.OS, os.SP, os.Platform)) == null) return false;
            }

            return true;
        }

        /// <summary>
        /// このモジュールが既にインストールされているか否かを返します。
        /// </summary>
        /// <returns>既にインストールされている場合は <c>true</c>、
        /// そうでなければ <c>false</c>。</returns>
        public bool IsInstalled()
        {
            return IsInstalled(Parent.InstalledModules, default(int?));
        }

        /// <summary>
        /// このモジュールが OLU によってインストールされているか否かを返します。
        /// </summary>
        /// <returns>OLU によってインストールされている場合は <c>true</c>、
        /// そうでなければ <c>false</c>。</returns>
        public bool IsInstalledFromOnlineUpdate()
        {
            return IsInstalled(Parent.InstalledModules, (int)InstallSource.OnlineUpdate);
        }

        #endregion
        #region プライベートメソッド

        /// <summary>
        /// 与えられたモジュール一覧を対象に、与えられた <see cref="UpdateModuleInfo"/>
        /// が既にインストールされているかを返します。
        /// </summary>
        /// <param name="installed">インストール済みモジュール一覧。</param>
        /// <param name="source">インストール元。<c>null</c> を指定した場合、インストール元判定せず。</param>
        /// <returns>既にインストールされていた場合は <c>true</c>、
        /// そうでなければ <c>false</c>。</returns>
        private bool IsInstalled(IEnumerable<InstalledModuleInfo> installed, int? source)
        {
            // MSKB modules are checked against the system's installed list by name; source
            // filtering applies only to ordinary modules.
            if (mskbInfo != null)
            {
                return InstalledMSKBModule.IsInstalled(mskbInfo.MSKBName);
            }
            else
            {
                return installed.Any(m => (source == null) ? m.ModuleId == module_id : (m.ModuleId == module_id && m.Source == (int)source));
            }
        }

        /// <summary>
        /// 説明文字列から MSKB モジュール情報を抽出し、説明文字列を MSKB
        /// モジュール情報タグの戻した文字列に置き換え、MSKB モジュール情報 を返します。 <br />
        /// -説明文字列に MSKB
        /// モジュールかどうかを判定するための情報が含まれなければ <c>null</c> を返します。
        /// </summary>
        /// <returns>MSKB モジュール情報</returns>
        /// <exception cref="InvalidCastException">
        /// MSKB モジュール情報のパースに失敗した時。
        /// </exception>
        private MSKBModuleInfo ExtractMSKBInfo()
        {
            // The tags use full-width brackets in the description; only the first match is used.
            var pat = @"＜MSKB.*?(＜/MSKB＞|/＞)";
            var reg = new Regex(pat);
            var matched = reg.Matches(description);

            if (matched.Count == 0)
                return null;

            // Full-width brackets and quotes are converted to ASCII so the tag can be parsed as
            // XML.
            string xml = matched[0].Value.Replace('＜', '<').Replace('＞', '>').Replace('”', '"');

            MSKBModuleInfo info = new MSKBModuleInfo();
            // An MSKB tag that cannot be parsed makes the whole module invalid, rather than being
            // treated as a non-MSKB module.
            if (info.ApplyAttribute(xml))
            {
                description = description.Replace(matched[0].Value, null); // <      />を消す
                return info;
            }
            else
                throw new InvalidCastException("無効なモジュールです。");
        }

        /// <summary>
        /// 説明文字列から PV 用モジュール情報を抽出し、説明文字列を PV
        /// モジュール情報の戻した文字列に置き換え、PV 用モジュール情報 を返します。 <br />
        /// -説明文字列に PV
        /// 用モジュールかどうかを判定するための情報が含まれなければ <c>null</c> を返します。
        /// </summary>
        /// <returns>PV 用モジュール情報</returns>
        private PVModuleInfo ExtractPVInfo()
        {
            var pat = @"＜PV.*?(＜/PV＞|/＞)";
            var reg = new Regex(pat);
            var matched = reg.Matches(description);

            if (matched.Count == 0)
                return null;

            var info = PVModuleInfo.CreateFromXml(matched[0].Value.Replace('＜', '<').Replace('＞', '>').Replace('”', '"'));
            // Unlike the MSKB and OS tags, an unparseable PV tag is ignored and left in the
            // description.
            if (info != null)
            {
                description = description.Replace(matched[0].Value, null); // <      />を消す
                return info;
            }

            return null;
        }

        /// <summary>
        /// 説明文字列から OS 用モジュール情報を抽出し、説明文字列を OS
        /// モジュール情報の戻した文字列に置き換え、OS 用モジュール情報 を返します。 <br />
        /// -説明文字列に OS
        /// 判定するための情報が含まれなければ <c>null</c> を返します。
        /// </summary>
        /// <returns>OS モジュール情報</returns>
        private TargetOSModuleInfo ExtractOSInfo()
        {
            var pat = @"＜OS.*?(＜/OS＞|/＞)";
            var reg = new Regex(pat);
            var matched = reg.Matches(description);

            if (matched.Count == 0)
                return null;

            string xml = matched[0].Value.Replace('＜', '<').Replace('＞', '>').Replace('”', '"');

            TargetOSModuleInfo info = new TargetOSModuleInfo();
            if (info.IsMatchOS(xml))
            {
                description = description.Replace(matched[0].Value, null); // <      />を消す
                return info;
            }
            else
                throw new InvalidCastException("無効なモジュールです。");
        }

        /// <summary>
        /// A bare NO_CW tag sets WithoutCloneWait and is stripped from the description.
        /// </summary>
        private bool ExtractNoCloneWaitInfo()
        {
            var pat = @"＜NO_CW/＞";
            var reg = new Regex(pat);
            var matched = reg.Matches(description);

            if (matched.Count == 0)
                return false;

            // <      />を消す
            description = description.Replace(matched[0].Value, null);

            return true;
        }

        /// <summary>
        /// Picks a 1024-based unit. For example, 1536 gives i=1, which shows as "1.50 KB". For a
        /// size of 0, Log returns -infinity and the index is clamped to 0, which shows as "0 Byte".
        /// </summary>
        private static string GetFileSizeString(int filesize)
        {
            double size = filesize;

            double mod = 1024.0;
            int i = (int)Math.Floor(Math.Log(size, mod));
            string[] units = new string[] { "Byte", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

            if (i >= units.Length)
                i = units.Length - 1;
            if (i < 0)
                i = 0;

#pragma warning disable IDE1006 // 命名スタイル
            var ret = size / Math.Pow(mod, i);

            return string.Format(((i == 0) ? "{0:N0}" : "{0:N2}") + " {1}", ret, units[i]);
#pragma warning restore IDE1006 // 命名スタイル

        }
        #endregion メソッド
    }
}
