namespace Obtato.IxroTo.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Obtato.IxroTo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        public static string ActivateCaption {
            get { return ResourceManager.GetString("ActivateCaption", resourceCulture); }
        }
        
        public static string CCContact {
            get { return ResourceManager.GetString("CCContact", resourceCulture); }
        }
        
        public static string M002 {
            get { return ResourceManager.GetString("M002", resourceCulture); }
        }
        
        public static string M003 {
            get { return ResourceManager.GetString("M003", resourceCulture); }
        }
        
        public static string M012 {
            get { return ResourceManager.GetString("M012", resourceCulture); }
        }
        
        public static string M013 {
            get { return ResourceManager.GetString("M013", resourceCulture); }
        }
        
        public static string M016 {
            get { return ResourceManager.GetString("M016", resourceCulture); }
        }
        
        public static string M017 {
            get { return ResourceManager.GetString("M017", resourceCulture); }
        }
        
        public static string M021 {
            get { return ResourceManager.GetString("M021", resourceCulture); }
        }
        
        public static string M001 {
            get { return ResourceManager.GetString("M001", resourceCulture); }
        }
        
        public static string M014 {
            get { return ResourceManager.GetString("M014", resourceCulture); }
        }
        
        public static string M015 {
            get { return ResourceManager.GetString("M015", resourceCulture); }
        }
        
        public static string M022 {
            get { return ResourceManager.GetString("M022", resourceCulture); }
        }
        
        public static string M106 {
            get { return ResourceManager.GetString("M106", resourceCulture); }
        }
        
        public static string M107 {
            get { return ResourceManager.GetString("M107", resourceCulture); }
        }
        
        public static string M201 {
            get { return ResourceManager.GetString("M201", resourceCulture); }
        }
        
        public static string M205 {
            get { return ResourceManager.GetString("M205", resourceCulture); }
        }
        
        public static string M206 {
            get { return ResourceManager.GetString("M206", resourceCulture); }
        }
        
        public static string M207 {
            get { return ResourceManager.GetString("M207", resourceCulture); }
        }
        
        public static string M211 {
            get { return ResourceManager.GetString("M211", resourceCulture); }
        }
        
        public static string M212 {
            get { return ResourceManager.GetString("M212", resourceCulture); }
        }
        
        public static string M327 {
            get { return ResourceManager.GetString("M327", resourceCulture); }
        }
        
        public static string M101 {
            get { return ResourceManager.GetString("M101", resourceCulture); }
        }
        
        public static string M325 {
            get { return ResourceManager.GetString("M325", resourceCulture); }
        }
        
        public static string TLS_MSG_CONTROL_FILE_PATH {
            get { return ResourceManager.GetString("TLS_MSG_CONTROL_FILE_PATH", resourceCulture); }
        }
        
        public static string TLS_SETTING_SUPPORT_URL {
            get { return ResourceManager.GetString("TLS_SETTING_SUPPORT_URL", resourceCulture); }
        }
        
        public static string M014_2 {
            get { return ResourceManager.GetString("M014_2", resourceCulture); }
        }
        
        public static string M328 {
            get { return ResourceManager.GetString("M328", resourceCulture); }
        }
    }
}
