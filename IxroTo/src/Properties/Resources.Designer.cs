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
    }
}
