namespace Obtato.Kaikei.Shotoku.Models.BizService.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.Kaikei.Shotoku.Models.BizService.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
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

        /// <summary>
        ///   ローカライズされた勘定科目サービスロジックハッシュテーブル.KsbOCRRFDName に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string KsbOCRRFDName {
            get {
                return ResourceManager.GetString("KsbOCRRFDName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた勘定科目サービスロジックハッシュテーブル.KsbOption.CanChangeToFudosan に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string KsbOptionName {
            get {
                return ResourceManager.GetString("KsbOptionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた &quot;import failed:  total calls = {1} but &quot;  &quot;max count is {0}&quot; に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MaxCallsCount {
            get {
                return ResourceManager.GetString("MaxCallsCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた モジュール名 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string モジュール名 {
            get {
                return ResourceManager.GetString("モジュール名", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた KamokuServiceLogic_ShogyouIppan に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 勘定科目サービスロジック_主業一般 {
            get {
                return ResourceManager.GetString("勘定科目サービスロジック_主業一般", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた KamokuServiceLogic_ShogyouFudosan に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 勘定科目サービスロジック_主業不動産 {
            get {
                return ResourceManager.GetString("勘定科目サービスロジック_主業不動産", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた KamokuServiceLogic_ShogyouNogyou に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 勘定科目サービスロジック_主業農業 {
            get {
                return ResourceManager.GetString("勘定科目サービスロジック_主業農業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた KamokuServiceLogic_KenGyou に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 勘定科目サービスロジック_兼業 {
            get {
                return ResourceManager.GetString("勘定科目サービスロジック_兼業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた ShiwakeServiceLogicClassHashTable に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 勘定科目設定サービスロジックハッシュテーブル {
            get {
                return ResourceManager.GetString("勘定科目設定サービスロジックハッシュテーブル", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書サービスロジック_主業白一 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書サービスロジック_主業白一 {
            get {
                return ResourceManager.GetString("決算書サービスロジック_主業白一", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書サービスロジック_主業白不 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書サービスロジック_主業白不 {
            get {
                return ResourceManager.GetString("決算書サービスロジック_主業白不", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書サービスロジック_主業青一 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書サービスロジック_主業青一 {
            get {
                return ResourceManager.GetString("決算書サービスロジック_主業青一", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書サービスロジック_主業青不 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書サービスロジック_主業青不 {
            get {
                return ResourceManager.GetString("決算書サービスロジック_主業青不", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書サービスロジック_主業青農 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書サービスロジック_主業青農 {
            get {
                return ResourceManager.GetString("決算書サービスロジック_主業青農", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書サービスロジック_白兼業 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書サービスロジック_白兼業 {
            get {
                return ResourceManager.GetString("決算書サービスロジック_白兼業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書サービスロジック_青兼業 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書サービスロジック_青兼業 {
            get {
                return ResourceManager.GetString("決算書サービスロジック_青兼業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書サービスロジックハッシュテーブル に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書サービスロジックハッシュテーブル {
            get {
                return ResourceManager.GetString("決算書サービスロジックハッシュテーブル", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書データ出力マネージャー_主業白一 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書データ出力マネージャー_主業白一 {
            get {
                return ResourceManager.GetString("決算書データ出力マネージャー_主業白一", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書データ出力マネージャー_主業白不 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書データ出力マネージャー_主業白不 {
            get {
                return ResourceManager.GetString("決算書データ出力マネージャー_主業白不", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書データ出力マネージャー_主業青一 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書データ出力マネージャー_主業青一 {
            get {
                return ResourceManager.GetString("決算書データ出力マネージャー_主業青一", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書データ出力マネージャー_主業青不 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書データ出力マネージャー_主業青不 {
            get {
                return ResourceManager.GetString("決算書データ出力マネージャー_主業青不", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書データ出力マネージャー_主業青農 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書データ出力マネージャー_主業青農 {
            get {
                return ResourceManager.GetString("決算書データ出力マネージャー_主業青農", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書データ出力マネージャー_白兼業 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書データ出力マネージャー_白兼業 {
            get {
                return ResourceManager.GetString("決算書データ出力マネージャー_白兼業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書データ出力マネージャー_青兼業 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書データ出力マネージャー_青兼業 {
            get {
                return ResourceManager.GetString("決算書データ出力マネージャー_青兼業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書共通データ出力マネージャ_白 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書共通データ出力マネージャ_白 {
            get {
                return ResourceManager.GetString("決算書共通データ出力マネージャ_白", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書共通データ出力マネージャ_青色 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書共通データ出力マネージャ_青色 {
            get {
                return ResourceManager.GetString("決算書共通データ出力マネージャ_青色", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書科目アダプタ_主業白一 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書科目アダプタ_主業白一 {
            get {
                return ResourceManager.GetString("決算書科目アダプタ_主業白一", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書科目アダプタ_主業白不 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書科目アダプタ_主業白不 {
            get {
                return ResourceManager.GetString("決算書科目アダプタ_主業白不", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書科目アダプタ_主業青一 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書科目アダプタ_主業青一 {
            get {
                return ResourceManager.GetString("決算書科目アダプタ_主業青一", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書科目アダプタ_主業青不 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書科目アダプタ_主業青不 {
            get {
                return ResourceManager.GetString("決算書科目アダプタ_主業青不", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書科目アダプタ_主業青農 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書科目アダプタ_主業青農 {
            get {
                return ResourceManager.GetString("決算書科目アダプタ_主業青農", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書科目アダプタ_白兼業 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書科目アダプタ_白兼業 {
            get {
                return ResourceManager.GetString("決算書科目アダプタ_白兼業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書科目アダプタ_青兼業 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書科目アダプタ_青兼業 {
            get {
                return ResourceManager.GetString("決算書科目アダプタ_青兼業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書項目アダプタ_主業白一 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書項目アダプタ_主業白一 {
            get {
                return ResourceManager.GetString("決算書項目アダプタ_主業白一", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書項目アダプタ_主業白不 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書項目アダプタ_主業白不 {
            get {
                return ResourceManager.GetString("決算書項目アダプタ_主業白不", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書項目アダプタ_主業青一 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書項目アダプタ_主業青一 {
            get {
                return ResourceManager.GetString("決算書項目アダプタ_主業青一", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書項目アダプタ_主業青不 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書項目アダプタ_主業青不 {
            get {
                return ResourceManager.GetString("決算書項目アダプタ_主業青不", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書項目アダプタ_主業青農 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書項目アダプタ_主業青農 {
            get {
                return ResourceManager.GetString("決算書項目アダプタ_主業青農", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書項目アダプタ_白兼業 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書項目アダプタ_白兼業 {
            get {
                return ResourceManager.GetString("決算書項目アダプタ_白兼業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 決算書項目アダプタ_青兼業 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 決算書項目アダプタ_青兼業 {
            get {
                return ResourceManager.GetString("決算書項目アダプタ_青兼業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 減価償却アダプタ名称_主業一般 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 減価償却アダプタ名称_主業一般 {
            get {
                return ResourceManager.GetString("減価償却アダプタ名称_主業一般", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 減価償却アダプタ名称_主業不動産 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 減価償却アダプタ名称_主業不動産 {
            get {
                return ResourceManager.GetString("減価償却アダプタ名称_主業不動産", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 減価償却アダプタ名称_主業農業 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 減価償却アダプタ名称_主業農業 {
            get {
                return ResourceManager.GetString("減価償却アダプタ名称_主業農業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 減価償却アダプタ名称_兼業 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 減価償却アダプタ名称_兼業 {
            get {
                return ResourceManager.GetString("減価償却アダプタ名称_兼業", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 10万円 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 特別控除_10万円 {
            get {
                return ResourceManager.GetString("特別控除_10万円", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 55万円 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 特別控除_55万円 {
            get {
                return ResourceManager.GetString("特別控除_55万円", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた 65万円 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 特別控除_65万円 {
            get {
                return ResourceManager.GetString("特別控除_65万円", resourceCulture);
            }
        }

        /// <summary>
        ///   ローカライズされた 特別控除区分矛盾 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 特別控除区分矛盾 {
            get {
                return ResourceManager.GetString("特別控除区分矛盾", resourceCulture);
            }
        }

        /// <summary>
        ///   ローカライズされた 起動区分矛盾 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string 起動区分矛盾 {
            get {
                return ResourceManager.GetString("起動区分矛盾", resourceCulture);
            }
        }
    }
}
