namespace Obtato.Kaikei.Shotoku.UIModules.Print.Properties {
    /// <summary>
    ///   印刷モジュールの文字列リソース (Resources.resx)
    /// </summary>
    public class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Obtato.Kaikei.Shotoku.UIModules.Print.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   個人番号を含む帳票を印刷した時のメッセージ
        /// </summary>
        public static string MSG_G008 {
            get {
                return ResourceManager.GetString("MSG_G008", resourceCulture);
            }
        }

        /// <summary>
        ///   ユーザーログの説明（個人番号を含む印刷）
        /// </summary>
        public static string 個人番号の記載あり {
            get {
                return ResourceManager.GetString("個人番号の記載あり", resourceCulture);
            }
        }
    }
}
