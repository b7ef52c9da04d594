namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   CCExe.dll のような文字列型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string CCExeName {
            get {
                return ResourceManager.GetString("CCExeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Execute のような文字列型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string CCMethod_Execute {
            get {
                return ResourceManager.GetString("CCMethod_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Obtato.CommonApp.CCProxy.Communication.CommunicationCenter.OLDT.KaikeiOLOpen2Notify のような文字列型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string CCType_Open2Notify {
            get {
                return ResourceManager.GetString("CCType_Open2Notify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Obtato.CommonApp.CCProxy.Communication.CommunicationCenter.OLDT.KaikeiOLOpenNotify のような文字列型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string CCType_OpenNotify {
            get {
                return ResourceManager.GetString("CCType_OpenNotify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Obtato.CommonApp.CCProxy.Communication.CommunicationCenter.OLDT.KaikeiOLSaveTemporary のような文字列型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string CCType_SaveTemporary {
            get {
                return ResourceManager.GetString("CCType_SaveTemporary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Obtato.CommonApp.CCProxy.Communication.CommunicationCenter.OLDT.KaikeiOLSynchronize のような文字列型のローカライズされたリソースを検索します。
        /// </summary>
        internal static string CCType_Synchronize {
            get {
                return ResourceManager.GetString("CCType_Synchronize", resourceCulture);
            }
        }
    }
}
