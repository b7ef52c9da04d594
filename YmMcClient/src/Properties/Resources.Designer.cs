namespace Obtato.MessageCenter.Client.Properties {
    /// <summary>
    ///   Resources.resx の文字列を名前で引く、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Obtato.MessageCenter.Client.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AppCaption {
            get { return ResourceManager.GetString("AppCaption", resourceCulture); }
        }

        internal static string C_Cancel {
            get { return ResourceManager.GetString("C_Cancel", resourceCulture); }
        }

        internal static string C_Logout {
            get { return ResourceManager.GetString("C_Logout", resourceCulture); }
        }

        internal static string C_ProductStartShowWindow {
            get { return ResourceManager.GetString("C_ProductStartShowWindow", resourceCulture); }
        }

        internal static string C_ServiceShowWindow {
            get { return ResourceManager.GetString("C_ServiceShowWindow", resourceCulture); }
        }


        internal static string G201_TLS12NavigationMessage {
            get { return ResourceManager.GetString("G201_TLS12NavigationMessage", resourceCulture); }
        }

        internal static string L61400_1 {
            get { return ResourceManager.GetString("L61400_1", resourceCulture); }
        }

        internal static string L61400_10 {
            get { return ResourceManager.GetString("L61400_10", resourceCulture); }
        }

        internal static string L61400_1000 {
            get { return ResourceManager.GetString("L61400_1000", resourceCulture); }
        }

        internal static string L61400_11 {
            get { return ResourceManager.GetString("L61400_11", resourceCulture); }
        }

        internal static string L61400_14 {
            get { return ResourceManager.GetString("L61400_14", resourceCulture); }
        }

        internal static string L61400_2 {
            get { return ResourceManager.GetString("L61400_2", resourceCulture); }
        }

        internal static string L61400_2000 {
            get { return ResourceManager.GetString("L61400_2000", resourceCulture); }
        }

        internal static string L61400_2001 {
            get { return ResourceManager.GetString("L61400_2001", resourceCulture); }
        }

        internal static string L61400_2002 {
            get { return ResourceManager.GetString("L61400_2002", resourceCulture); }
        }

        internal static string L61400_2003 {
            get { return ResourceManager.GetString("L61400_2003", resourceCulture); }
        }

        internal static string L61400_2004 {
            get { return ResourceManager.GetString("L61400_2004", resourceCulture); }
        }

        internal static string L61400_3 {
            get { return ResourceManager.GetString("L61400_3", resourceCulture); }
        }

        internal static string L61400_5 {
            get { return ResourceManager.GetString("L61400_5", resourceCulture); }
        }

        internal static string L61400_6 {
            get { return ResourceManager.GetString("L61400_6", resourceCulture); }
        }

        internal static string L61400_7 {
            get { return ResourceManager.GetString("L61400_7", resourceCulture); }
        }

        internal static string L61400_8 {
            get { return ResourceManager.GetString("L61400_8", resourceCulture); }
        }

        internal static string L61400_9 {
            get { return ResourceManager.GetString("L61400_9", resourceCulture); }
        }

        internal static string L61401_7 {
            get { return ResourceManager.GetString("L61401_7", resourceCulture); }
        }

        internal static string L61401_8 {
            get { return ResourceManager.GetString("L61401_8", resourceCulture); }
        }

        internal static string L61401_9 {
            get { return ResourceManager.GetString("L61401_9", resourceCulture); }
        }

        internal static string L61405_2001 {
            get { return ResourceManager.GetString("L61405_2001", resourceCulture); }
        }

        internal static string L61405_2003 {
            get { return ResourceManager.GetString("L61405_2003", resourceCulture); }
        }

        internal static string L61406_0 {
            get { return ResourceManager.GetString("L61406_0", resourceCulture); }
        }

        internal static string L61406_2000 {
            get { return ResourceManager.GetString("L61406_2000", resourceCulture); }
        }

        internal static string M001 {
            get { return ResourceManager.GetString("M001", resourceCulture); }
        }

        internal static string M016 {
            get { return ResourceManager.GetString("M016", resourceCulture); }
        }

        internal static string MSG003 {
            get { return ResourceManager.GetString("MSG003", resourceCulture); }
        }

        internal static string MSG_C001 {
            get { return ResourceManager.GetString("MSG_C001", resourceCulture); }
        }

        internal static string MSG_C002 {
            get { return ResourceManager.GetString("MSG_C002", resourceCulture); }
        }

        internal static string M_LoginError {
            get { return ResourceManager.GetString("M_LoginError", resourceCulture); }
        }

        internal static string M_LogoutCheck {
            get { return ResourceManager.GetString("M_LogoutCheck", resourceCulture); }
        }


        internal static string URL0024 {
            get { return ResourceManager.GetString("URL0024", resourceCulture); }
        }
    }
}
