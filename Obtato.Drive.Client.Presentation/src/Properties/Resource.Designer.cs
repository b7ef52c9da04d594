namespace Obtato.Drive.Client.Presentation.Properties
{
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource()
        {
        }

        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.Drive.Client.Presentation.Properties.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btn_back
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btn_back_on
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_back_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btn_detail
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_detail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btn_detail_on
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_detail_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btn_login_off
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_login_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btn_login_on
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_login_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btn_next
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btn_next_on
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_next_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btn_versionup
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_versionup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btn_versionup_on
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_versionup_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap closeButton
        {
            get
            {
                object obj = ResourceManager.GetObject("closeButton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap closeButtonHover
        {
            get
            {
                object obj = ResourceManager.GetObject("closeButtonHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string M000
        {
            get
            {
                return ResourceManager.GetString("M000", resourceCulture);
            }
        }

        internal static string M000_1
        {
            get
            {
                return ResourceManager.GetString("M000_1", resourceCulture);
            }
        }

        internal static string M001
        {
            get
            {
                return ResourceManager.GetString("M001", resourceCulture);
            }
        }

        internal static string M002
        {
            get
            {
                return ResourceManager.GetString("M002", resourceCulture);
            }
        }

        internal static string M002_LinkMessage01
        {
            get
            {
                return ResourceManager.GetString("M002_LinkMessage01", resourceCulture);
            }
        }

        internal static string M002_LinkMessage02
        {
            get
            {
                return ResourceManager.GetString("M002_LinkMessage02", resourceCulture);
            }
        }

        internal static string M002_LinkUrl01
        {
            get
            {
                return ResourceManager.GetString("M002_LinkUrl01", resourceCulture);
            }
        }

        internal static string M002_LinkUrl02
        {
            get
            {
                return ResourceManager.GetString("M002_LinkUrl02", resourceCulture);
            }
        }

        internal static string M003
        {
            get
            {
                return ResourceManager.GetString("M003", resourceCulture);
            }
        }

        internal static string M005_01
        {
            get
            {
                return ResourceManager.GetString("M005_01", resourceCulture);
            }
        }

        internal static string M005_02
        {
            get
            {
                return ResourceManager.GetString("M005_02", resourceCulture);
            }
        }

        internal static string M005_02_LinkMessage
        {
            get
            {
                return ResourceManager.GetString("M005_02_LinkMessage", resourceCulture);
            }
        }

        internal static string M005_02_LinkUrl
        {
            get
            {
                return ResourceManager.GetString("M005_02_LinkUrl", resourceCulture);
            }
        }

        internal static string M005_03
        {
            get
            {
                return ResourceManager.GetString("M005_03", resourceCulture);
            }
        }

        internal static string M005_04
        {
            get
            {
                return ResourceManager.GetString("M005_04", resourceCulture);
            }
        }

        internal static string M005_05
        {
            get
            {
                return ResourceManager.GetString("M005_05", resourceCulture);
            }
        }

        internal static string M005_06
        {
            get
            {
                return ResourceManager.GetString("M005_06", resourceCulture);
            }
        }

        internal static string M005_07
        {
            get
            {
                return ResourceManager.GetString("M005_07", resourceCulture);
            }
        }

        internal static string M005_08
        {
            get
            {
                return ResourceManager.GetString("M005_08", resourceCulture);
            }
        }

        internal static string M005_09
        {
            get
            {
                return ResourceManager.GetString("M005_09", resourceCulture);
            }
        }

        internal static string M005_10
        {
            get
            {
                return ResourceManager.GetString("M005_10", resourceCulture);
            }
        }

        internal static string M005_11
        {
            get
            {
                return ResourceManager.GetString("M005_11", resourceCulture);
            }
        }

        internal static string M005_12
        {
            get
            {
                return ResourceManager.GetString("M005_12", resourceCulture);
            }
        }

        internal static string M005_13
        {
            get
            {
                return ResourceManager.GetString("M005_13", resourceCulture);
            }
        }

        internal static string M007_01
        {
            get
            {
                return ResourceManager.GetString("M007_01", resourceCulture);
            }
        }

        internal static string M007_02
        {
            get
            {
                return ResourceManager.GetString("M007_02", resourceCulture);
            }
        }

        internal static string M007_03
        {
            get
            {
                return ResourceManager.GetString("M007_03", resourceCulture);
            }
        }

        internal static string M007_04
        {
            get
            {
                return ResourceManager.GetString("M007_04", resourceCulture);
            }
        }

        internal static string M007_05
        {
            get
            {
                return ResourceManager.GetString("M007_05", resourceCulture);
            }
        }

        internal static string M007_06
        {
            get
            {
                return ResourceManager.GetString("M007_06", resourceCulture);
            }
        }

        internal static string M007_08
        {
            get
            {
                return ResourceManager.GetString("M007_08", resourceCulture);
            }
        }

        internal static string M009_01
        {
            get
            {
                return ResourceManager.GetString("M009_01", resourceCulture);
            }
        }

        internal static string M009_02
        {
            get
            {
                return ResourceManager.GetString("M009_02", resourceCulture);
            }
        }

        internal static string M009_03
        {
            get
            {
                return ResourceManager.GetString("M009_03", resourceCulture);
            }
        }

        internal static string M009_04
        {
            get
            {
                return ResourceManager.GetString("M009_04", resourceCulture);
            }
        }

        internal static string M009_05
        {
            get
            {
                return ResourceManager.GetString("M009_05", resourceCulture);
            }
        }

        internal static string M009_06
        {
            get
            {
                return ResourceManager.GetString("M009_06", resourceCulture);
            }
        }

        internal static string M009_07
        {
            get
            {
                return ResourceManager.GetString("M009_07", resourceCulture);
            }
        }

        internal static string M009_08
        {
            get
            {
                return ResourceManager.GetString("M009_08", resourceCulture);
            }
        }

        internal static string M009_09
        {
            get
            {
                return ResourceManager.GetString("M009_09", resourceCulture);
            }
        }

        internal static string M009_10
        {
            get
            {
                return ResourceManager.GetString("M009_10", resourceCulture);
            }
        }

        internal static string M011_01
        {
            get
            {
                return ResourceManager.GetString("M011_01", resourceCulture);
            }
        }

        internal static string M011_01_LinkMessage
        {
            get
            {
                return ResourceManager.GetString("M011_01_LinkMessage", resourceCulture);
            }
        }

        internal static string M011_01_LinkUrl
        {
            get
            {
                return ResourceManager.GetString("M011_01_LinkUrl", resourceCulture);
            }
        }

        internal static string M011_02
        {
            get
            {
                return ResourceManager.GetString("M011_02", resourceCulture);
            }
        }

        internal static string M011_03
        {
            get
            {
                return ResourceManager.GetString("M011_03", resourceCulture);
            }
        }

        internal static string M011_04
        {
            get
            {
                return ResourceManager.GetString("M011_04", resourceCulture);
            }
        }

        internal static string M011_05
        {
            get
            {
                return ResourceManager.GetString("M011_05", resourceCulture);
            }
        }

        internal static string M013_01
        {
            get
            {
                return ResourceManager.GetString("M013_01", resourceCulture);
            }
        }

        internal static string M013_01_LinkMessage
        {
            get
            {
                return ResourceManager.GetString("M013_01_LinkMessage", resourceCulture);
            }
        }

        internal static string M013_01_LinkUrl
        {
            get
            {
                return ResourceManager.GetString("M013_01_LinkUrl", resourceCulture);
            }
        }

        internal static string M013_02
        {
            get
            {
                return ResourceManager.GetString("M013_02", resourceCulture);
            }
        }

        internal static string M013_03
        {
            get
            {
                return ResourceManager.GetString("M013_03", resourceCulture);
            }
        }

        internal static string M013_04
        {
            get
            {
                return ResourceManager.GetString("M013_04", resourceCulture);
            }
        }

        internal static string M017
        {
            get
            {
                return ResourceManager.GetString("M017", resourceCulture);
            }
        }

        internal static string M017_1
        {
            get
            {
                return ResourceManager.GetString("M017_1", resourceCulture);
            }
        }

        internal static string M018
        {
            get
            {
                return ResourceManager.GetString("M018", resourceCulture);
            }
        }

        internal static string M018_LinkMessage
        {
            get
            {
                return ResourceManager.GetString("M018_LinkMessage", resourceCulture);
            }
        }

        internal static string M018_LinkUrl
        {
            get
            {
                return ResourceManager.GetString("M018_LinkUrl", resourceCulture);
            }
        }

        internal static string M019_01
        {
            get
            {
                return ResourceManager.GetString("M019_01", resourceCulture);
            }
        }

        internal static string M019_02
        {
            get
            {
                return ResourceManager.GetString("M019_02", resourceCulture);
            }
        }

        internal static string M020
        {
            get
            {
                return ResourceManager.GetString("M020", resourceCulture);
            }
        }

        internal static string M021
        {
            get
            {
                return ResourceManager.GetString("M021", resourceCulture);
            }
        }

        internal static string M021_01
        {
            get
            {
                return ResourceManager.GetString("M021_01", resourceCulture);
            }
        }

        internal static string M027
        {
            get
            {
                return ResourceManager.GetString("M027", resourceCulture);
            }
        }

        internal static string M029_01
        {
            get
            {
                return ResourceManager.GetString("M029_01", resourceCulture);
            }
        }

        internal static string M029_02
        {
            get
            {
                return ResourceManager.GetString("M029_02", resourceCulture);
            }
        }

        internal static string M029_03
        {
            get
            {
                return ResourceManager.GetString("M029_03", resourceCulture);
            }
        }

        internal static string M1000
        {
            get
            {
                return ResourceManager.GetString("M1000", resourceCulture);
            }
        }

        internal static string M1001
        {
            get
            {
                return ResourceManager.GetString("M1001", resourceCulture);
            }
        }

        internal static string M1002
        {
            get
            {
                return ResourceManager.GetString("M1002", resourceCulture);
            }
        }

        internal static string M103
        {
            get
            {
                return ResourceManager.GetString("M103", resourceCulture);
            }
        }

        internal static string M104
        {
            get
            {
                return ResourceManager.GetString("M104", resourceCulture);
            }
        }

        internal static string M1200
        {
            get
            {
                return ResourceManager.GetString("M1200", resourceCulture);
            }
        }

        internal static string M121
        {
            get
            {
                return ResourceManager.GetString("M121", resourceCulture);
            }
        }

        internal static string M1400
        {
            get
            {
                return ResourceManager.GetString("M1400", resourceCulture);
            }
        }

        internal static string M1401
        {
            get
            {
                return ResourceManager.GetString("M1401", resourceCulture);
            }
        }

        internal static string M1504_01
        {
            get
            {
                return ResourceManager.GetString("M1504-01", resourceCulture);
            }
        }

        internal static string M1504_02
        {
            get
            {
                return ResourceManager.GetString("M1504-02", resourceCulture);
            }
        }

        internal static string M1600
        {
            get
            {
                return ResourceManager.GetString("M1600", resourceCulture);
            }
        }

        internal static string M1601
        {
            get
            {
                return ResourceManager.GetString("M1601", resourceCulture);
            }
        }

        internal static string M1602
        {
            get
            {
                return ResourceManager.GetString("M1602", resourceCulture);
            }
        }

        internal static string M1603
        {
            get
            {
                return ResourceManager.GetString("M1603", resourceCulture);
            }
        }

        internal static string M1604_01
        {
            get
            {
                return ResourceManager.GetString("M1604-01", resourceCulture);
            }
        }

        internal static string M1604_02
        {
            get
            {
                return ResourceManager.GetString("M1604-02", resourceCulture);
            }
        }

        internal static string M1604_03
        {
            get
            {
                return ResourceManager.GetString("M1604-03", resourceCulture);
            }
        }

        internal static string M1702_01
        {
            get
            {
                return ResourceManager.GetString("M1702-01", resourceCulture);
            }
        }

        internal static string M1702_02
        {
            get
            {
                return ResourceManager.GetString("M1702-02", resourceCulture);
            }
        }

        internal static string M1702_03
        {
            get
            {
                return ResourceManager.GetString("M1702-03", resourceCulture);
            }
        }

        internal static string M1702_04
        {
            get
            {
                return ResourceManager.GetString("M1702-04", resourceCulture);
            }
        }

        internal static string M1702_05
        {
            get
            {
                return ResourceManager.GetString("M1702-05", resourceCulture);
            }
        }

        internal static string M202
        {
            get
            {
                return ResourceManager.GetString("M202", resourceCulture);
            }
        }

        internal static string M203
        {
            get
            {
                return ResourceManager.GetString("M203", resourceCulture);
            }
        }

        internal static string M310
        {
            get
            {
                return ResourceManager.GetString("M310", resourceCulture);
            }
        }

        internal static string M311
        {
            get
            {
                return ResourceManager.GetString("M311", resourceCulture);
            }
        }

        internal static string M320
        {
            get
            {
                return ResourceManager.GetString("M320", resourceCulture);
            }
        }

        internal static string M330
        {
            get
            {
                return ResourceManager.GetString("M330", resourceCulture);
            }
        }

        internal static string M331
        {
            get
            {
                return ResourceManager.GetString("M331", resourceCulture);
            }
        }

        internal static string M343
        {
            get
            {
                return ResourceManager.GetString("M343", resourceCulture);
            }
        }

        internal static string M350
        {
            get
            {
                return ResourceManager.GetString("M350", resourceCulture);
            }
        }

        internal static string M400
        {
            get
            {
                return ResourceManager.GetString("M400", resourceCulture);
            }
        }

        internal static string M401
        {
            get
            {
                return ResourceManager.GetString("M401", resourceCulture);
            }
        }

        internal static string M402
        {
            get
            {
                return ResourceManager.GetString("M402", resourceCulture);
            }
        }

        internal static string M420
        {
            get
            {
                return ResourceManager.GetString("M420", resourceCulture);
            }
        }

        internal static string M430
        {
            get
            {
                return ResourceManager.GetString("M430", resourceCulture);
            }
        }

        internal static string M600
        {
            get
            {
                return ResourceManager.GetString("M600", resourceCulture);
            }
        }

        internal static string M601
        {
            get
            {
                return ResourceManager.GetString("M601", resourceCulture);
            }
        }

        internal static string M602
        {
            get
            {
                return ResourceManager.GetString("M602", resourceCulture);
            }
        }

        internal static string M603
        {
            get
            {
                return ResourceManager.GetString("M603", resourceCulture);
            }
        }

        internal static string M604
        {
            get
            {
                return ResourceManager.GetString("M604", resourceCulture);
            }
        }

        internal static string M605
        {
            get
            {
                return ResourceManager.GetString("M605", resourceCulture);
            }
        }

        internal static string M606
        {
            get
            {
                return ResourceManager.GetString("M606", resourceCulture);
            }
        }

        internal static string M609
        {
            get
            {
                return ResourceManager.GetString("M609", resourceCulture);
            }
        }

        internal static string M620
        {
            get
            {
                return ResourceManager.GetString("M620", resourceCulture);
            }
        }

        internal static string M730
        {
            get
            {
                return ResourceManager.GetString("M730", resourceCulture);
            }
        }

        internal static string M731
        {
            get
            {
                return ResourceManager.GetString("M731", resourceCulture);
            }
        }

        internal static string M830
        {
            get
            {
                return ResourceManager.GetString("M830", resourceCulture);
            }
        }

        internal static string M840
        {
            get
            {
                return ResourceManager.GetString("M840", resourceCulture);
            }
        }

        internal static string M840_01
        {
            get
            {
                return ResourceManager.GetString("M840-01", resourceCulture);
            }
        }

        internal static string M841
        {
            get
            {
                return ResourceManager.GetString("M841", resourceCulture);
            }
        }

        internal static string M900
        {
            get
            {
                return ResourceManager.GetString("M900", resourceCulture);
            }
        }

        internal static string M901
        {
            get
            {
                return ResourceManager.GetString("M901", resourceCulture);
            }
        }

        internal static string M902
        {
            get
            {
                return ResourceManager.GetString("M902", resourceCulture);
            }
        }

        internal static string M903
        {
            get
            {
                return ResourceManager.GetString("M903", resourceCulture);
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap newfeatureguide1
        {
            get
            {
                object obj = ResourceManager.GetObject("newfeatureguide1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ShareAddLock_AttemptCountPeriodMinutes
        {
            get
            {
                return ResourceManager.GetString("ShareAddLock_AttemptCountPeriodMinutes", resourceCulture);
            }
        }

        internal static string ShareAddLock_LockDurationMinutes
        {
            get
            {
                return ResourceManager.GetString("ShareAddLock_LockDurationMinutes", resourceCulture);
            }
        }

        internal static string ShareAddLock_MaxInvalidAttempts
        {
            get
            {
                return ResourceManager.GetString("ShareAddLock_MaxInvalidAttempts", resourceCulture);
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap userguide1
        {
            get
            {
                object obj = ResourceManager.GetObject("userguide1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap userguide2
        {
            get
            {
                object obj = ResourceManager.GetObject("userguide2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap userguide3
        {
            get
            {
                object obj = ResourceManager.GetObject("userguide3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap userguide4
        {
            get
            {
                object obj = ResourceManager.GetObject("userguide4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap userguide5
        {
            get
            {
                object obj = ResourceManager.GetObject("userguide5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
