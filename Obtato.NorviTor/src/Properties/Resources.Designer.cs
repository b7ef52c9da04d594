namespace Obtato.NorviTor.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("Obtato.NorviTor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        public static string VERSION_IF {
            get { return ResourceManager.GetString("VERSION_IF", resourceCulture); }
        }
        
        public static string RESERVE_NU_NONE {
            get { return ResourceManager.GetString("RESERVE_NU_NONE", resourceCulture); }
        }
        
        public static string MSG_INVALID_REGISTRATION_NUMBER {
            get { return ResourceManager.GetString("MSG_INVALID_REGISTRATION_NUMBER", resourceCulture); }
        }
    }
}
