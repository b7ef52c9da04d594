namespace Obtato.Kaikei.SmartRelation.Resources.Message {

    /// <summary>
    ///   画面・ログ・例外のメッセージ（Message.resx）。
    /// </summary>
    public class Message {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Message() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Obtato.Kaikei.SmartRelation.Resources.Message.Message", typeof(Message).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string Message_Backup {
            get { return ResourceManager.GetString("Message_Backup", resourceCulture); }
        }

        public static string Message_Matching {
            get { return ResourceManager.GetString("Message_Matching", resourceCulture); }
        }

        public static string Message_BumonMatching {
            get { return ResourceManager.GetString("Message_BumonMatching", resourceCulture); }
        }

        public static string Message_Torikomi {
            get { return ResourceManager.GetString("Message_Torikomi", resourceCulture); }
        }

        public static string Message_CompleteRenumbering {
            get { return ResourceManager.GetString("Message_CompleteRenumbering", resourceCulture); }
        }

        public static string Message_Complete {
            get { return ResourceManager.GetString("Message_Complete", resourceCulture); }
        }

        public static string Message_Log_Kamoku {
            get { return ResourceManager.GetString("Message_Log_Kamoku", resourceCulture); }
        }

        public static string Message_Log_Bumon {
            get { return ResourceManager.GetString("Message_Log_Bumon", resourceCulture); }
        }

        public static string Message_Log {
            get { return ResourceManager.GetString("Message_Log", resourceCulture); }
        }

        public static string Message_Fumei {
            get { return ResourceManager.GetString("Message_Fumei", resourceCulture); }
        }

        public static string Message_Rerun {
            get { return ResourceManager.GetString("Message_Rerun", resourceCulture); }
        }

        public static string Message_Fusen {
            get { return ResourceManager.GetString("Message_Fusen", resourceCulture); }
        }

        public static string Message_Error {
            get { return ResourceManager.GetString("Message_Error", resourceCulture); }
        }

        public static string Message_Error_Desktop {
            get { return ResourceManager.GetString("Message_Error_Desktop", resourceCulture); }
        }

        public static string Message_Error_Browser {
            get { return ResourceManager.GetString("Message_Error_Browser", resourceCulture); }
        }

        public static string Message_HojoError {
            get { return ResourceManager.GetString("Message_HojoError", resourceCulture); }
        }

        public static string Exception_AddShiwake {
            get { return ResourceManager.GetString("Exception_AddShiwake", resourceCulture); }
        }

        public static string Message_KamokuQueryFail {
            get { return ResourceManager.GetString("Message_KamokuQueryFail", resourceCulture); }
        }

        public static string Exception_AddKanjo {
            get { return ResourceManager.GetString("Exception_AddKanjo", resourceCulture); }
        }

        public static string Exception_AddHojo {
            get { return ResourceManager.GetString("Exception_AddHojo", resourceCulture); }
        }

        public static string Exception_QueryHojoParent {
            get { return ResourceManager.GetString("Exception_QueryHojoParent", resourceCulture); }
        }

        public static string Exception_GetHojoId {
            get { return ResourceManager.GetString("Exception_GetHojoId", resourceCulture); }
        }

        public static string MSG018 {
            get { return ResourceManager.GetString("MSG018", resourceCulture); }
        }

        public static string MSG024 {
            get { return ResourceManager.GetString("MSG024", resourceCulture); }
        }

        public static string MSG999 {
            get { return ResourceManager.GetString("MSG999", resourceCulture); }
        }
    }
}
