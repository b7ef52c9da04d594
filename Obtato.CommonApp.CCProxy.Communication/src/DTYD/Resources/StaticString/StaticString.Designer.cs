namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Resources.StaticString {
    using System;


    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class StaticString {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StaticString() {
        }

        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.CommonApp.CCProxy.Communication.DTYD.Resources.StaticString.StaticString", typeof(StaticString).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string Dialog_Caption {
            get {
                return ResourceManager.GetString("Dialog_Caption", resourceCulture);
            }
        }

        public static string G700_ContentMessage1 {
            get {
                return ResourceManager.GetString("G700_ContentMessage1", resourceCulture);
            }
        }

        public static string G700_ContentMessage2 {
            get {
                return ResourceManager.GetString("G700_ContentMessage2", resourceCulture);
            }
        }

        public static string MSG998 {
            get {
                return ResourceManager.GetString("MSG998", resourceCulture);
            }
        }

        public static string MSG999 {
            get {
                return ResourceManager.GetString("MSG999", resourceCulture);
            }
        }

        public static string RelationError {
            get {
                return ResourceManager.GetString("RelationError", resourceCulture);
            }
        }

        public static string RelationMessage {
            get {
                return ResourceManager.GetString("RelationMessage", resourceCulture);
            }
        }
    }
}
