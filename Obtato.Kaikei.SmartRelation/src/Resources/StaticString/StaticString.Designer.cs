namespace Obtato.Kaikei.SmartRelation.Resources.StaticString {

    /// <summary>
    ///   固定の文字列・ID（StaticString.resx）。
    /// </summary>
    public class StaticString {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal StaticString() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Obtato.Kaikei.SmartRelation.Resources.StaticString.StaticString", typeof(StaticString).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string GUID_JigyoNushiKari {
            get { return ResourceManager.GetString("GUID_JigyoNushiKari", resourceCulture); }
        }

        public static string GUID_JigyoNushiKashi {
            get { return ResourceManager.GetString("GUID_JigyoNushiKashi", resourceCulture); }
        }

        public static string LogFileName {
            get { return ResourceManager.GetString("LogFileName", resourceCulture); }
        }

        public static string Registry_Data {
            get { return ResourceManager.GetString("Registry_Data", resourceCulture); }
        }

        public static string DataKey_DataSource {
            get { return ResourceManager.GetString("DataKey_DataSource", resourceCulture); }
        }

        public static string Log_Head_Date {
            get { return ResourceManager.GetString("Log_Head_Date", resourceCulture); }
        }

        public static string Log_Head_DataName {
            get { return ResourceManager.GetString("Log_Head_DataName", resourceCulture); }
        }

        public static string Log_head_DataSource {
            get { return ResourceManager.GetString("Log_head_DataSource", resourceCulture); }
        }

        public static string Log_Head_KaikaiKikan {
            get { return ResourceManager.GetString("Log_Head_KaikaiKikan", resourceCulture); }
        }

        public static string Log_Head_Kamoku {
            get { return ResourceManager.GetString("Log_Head_Kamoku", resourceCulture); }
        }

        public static string Log_Body_Kamoku {
            get { return ResourceManager.GetString("Log_Body_Kamoku", resourceCulture); }
        }

        public static string Kamoku_Kanjo {
            get { return ResourceManager.GetString("Kamoku_Kanjo", resourceCulture); }
        }

        public static string Kamoku_Hojo {
            get { return ResourceManager.GetString("Kamoku_Hojo", resourceCulture); }
        }

        public static string Log_Explanation_AddKamoku {
            get { return ResourceManager.GetString("Log_Explanation_AddKamoku", resourceCulture); }
        }

        public static string Log_Explanation_ChgKamoku {
            get { return ResourceManager.GetString("Log_Explanation_ChgKamoku", resourceCulture); }
        }

        public static string Kamoku_Genkin {
            get { return ResourceManager.GetString("Kamoku_Genkin", resourceCulture); }
        }

        public static string Kamoku_Futsuyokin {
            get { return ResourceManager.GetString("Kamoku_Futsuyokin", resourceCulture); }
        }

        public static string Kamoku_Mibaraikin {
            get { return ResourceManager.GetString("Kamoku_Mibaraikin", resourceCulture); }
        }

        public static string Kamoku_Creditcard {
            get { return ResourceManager.GetString("Kamoku_Creditcard", resourceCulture); }
        }

        public static string Log_Explanation_Bumon {
            get { return ResourceManager.GetString("Log_Explanation_Bumon", resourceCulture); }
        }

        public static string Log_Body_Bumon {
            get { return ResourceManager.GetString("Log_Body_Bumon", resourceCulture); }
        }
    }
}
