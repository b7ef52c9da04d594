namespace Obtato.UserRegistration.Suggestion.Properties {
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.UserRegistration.Suggestion.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ContentType_Form_UrlEncoded {
            get {
                return ResourceManager.GetString("ContentType_Form_UrlEncoded", resourceCulture);
            }
        }
        
        internal static string ContentType_Json {
            get {
                return ResourceManager.GetString("ContentType_Json", resourceCulture);
            }
        }
        
        internal static string GetPublicKeyURL {
            get {
                return ResourceManager.GetString("GetPublicKeyURL", resourceCulture);
            }
        }
        
        internal static string Method_Get {
            get {
                return ResourceManager.GetString("Method_Get", resourceCulture);
            }
        }
        
        internal static string Method_Post {
            get {
                return ResourceManager.GetString("Method_Post", resourceCulture);
            }
        }
        
        internal static string RegisterObtatoIDURL {
            get {
                return ResourceManager.GetString("RegisterObtatoIDURL", resourceCulture);
            }
        }
        
        internal static string RegistryKey_DebugServiceURL {
            get {
                return ResourceManager.GetString("RegistryKey_DebugServiceURL", resourceCulture);
            }
        }
        
        internal static string Registry_GetPublicKeyURL {
            get {
                return ResourceManager.GetString("Registry_GetPublicKeyURL", resourceCulture);
            }
        }
        
        internal static string Registry_RegisterObtatoIDURL {
            get {
                return ResourceManager.GetString("Registry_RegisterObtatoIDURL", resourceCulture);
            }
        }
        
        internal static string ServiceURLRoot_izumo {
            get {
                return ResourceManager.GetString("ServiceURLRoot_izumo", resourceCulture);
            }
        }
    }
}
