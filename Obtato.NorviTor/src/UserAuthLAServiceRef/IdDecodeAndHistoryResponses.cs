namespace Obtato.NorviTor.UserAuthLAServiceRef {

    /// <summary>
    /// 場所識別コードのデコード結果
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "IdDecodeRes", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthLAServiceRef.IdDecodeRes_V2_0))]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class IdDecodeRes : ResContBase
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string basic_item_cdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string comidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int id_typeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int license_numField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int product_idField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long serial_numField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sub_start_dateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int sub_update_numField;
        
        /// <summary>
        /// 基本品目CD
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string basic_item_cd {
            get {
                return this.basic_item_cdField;
            }
            set {
                if ((object.ReferenceEquals(this.basic_item_cdField, value) != true)) {
                    this.basic_item_cdField = value;
                    this.RaisePropertyChanged("basic_item_cd");
                }
            }
        }
        
        /// <summary>
        /// コンポーネントID
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string comid {
            get {
                return this.comidField;
            }
            set {
                if ((object.ReferenceEquals(this.comidField, value) != true)) {
                    this.comidField = value;
                    this.RaisePropertyChanged("comid");
                }
            }
        }
        
        /// <summary>
        /// 「0」（旧場所識別コードでリクエストし、戻りデータは旧場所識別コード）
        /// 「1」（新場所識別コードでリクエストし、戻りデータも新場所識別コード）
        /// 「2」（旧場所識別コードでリクエストし、戻りデータは新場所識別コード）
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int id_type {
            get {
                return this.id_typeField;
            }
            set {
                if ((this.id_typeField.Equals(value) != true)) {
                    this.id_typeField = value;
                    this.RaisePropertyChanged("id_type");
                }
            }
        }
        
        /// <summary>
        /// ライセンス数
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int license_num {
            get {
                return this.license_numField;
            }
            set {
                if ((this.license_numField.Equals(value) != true)) {
                    this.license_numField = value;
                    this.RaisePropertyChanged("license_num");
                }
            }
        }
        
        /// <summary>
        /// 商品ID
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int product_id {
            get {
                return this.product_idField;
            }
            set {
                if ((this.product_idField.Equals(value) != true)) {
                    this.product_idField = value;
                    this.RaisePropertyChanged("product_id");
                }
            }
        }
        
        /// <summary>
        /// シリアル番号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long serial_num {
            get {
                return this.serial_numField;
            }
            set {
                if ((this.serial_numField.Equals(value) != true)) {
                    this.serial_numField = value;
                    this.RaisePropertyChanged("serial_num");
                }
            }
        }
        
        /// <summary>
        /// 年月日：yyyy-mm-dd
        /// 契約開始日
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sub_start_date {
            get {
                return this.sub_start_dateField;
            }
            set {
                if ((object.ReferenceEquals(this.sub_start_dateField, value) != true)) {
                    this.sub_start_dateField = value;
                    this.RaisePropertyChanged("sub_start_date");
                }
            }
        }
        
        /// <summary>
        /// 保守契約変更装備申請済連続回数
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int sub_update_num {
            get {
                return this.sub_update_numField;
            }
            set {
                if ((this.sub_update_numField.Equals(value) != true)) {
                    this.sub_update_numField = value;
                    this.RaisePropertyChanged("sub_update_num");
                }
            }
        }
    }
    
    /// <summary>
    /// 場所識別コードのデコード結果
    /// 認証バージョン2.0対応の場所識別コードのデコード結果
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "IdDecodeRes_V2_0", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class IdDecodeRes_V2_0 : IdDecodeRes
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string com_id_dateField;
        
        /// <summary>
        /// 年月日：yyyy-mm-dd
        /// コンポーネントID発行日
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string com_id_date {
            get {
                return this.com_id_dateField;
            }
            set {
                if ((object.ReferenceEquals(this.com_id_dateField, value) != true)) {
                    this.com_id_dateField = value;
                    this.RaisePropertyChanged("com_id_date");
                }
            }
        }
    }

    /// <summary>
    /// ライセンス強制解除結果
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "LicenseDeauthRes", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obtato.NorviTor.UserAuthLAServiceRef.LicenseDeauthRes_V2_0))]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class LicenseDeauthRes : ResContBase
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string id1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string id2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string id3Field;
        
        /// <summary>
        /// 場所識別コード（１台目）
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string id1 {
            get {
                return this.id1Field;
            }
            set {
                if ((object.ReferenceEquals(this.id1Field, value) != true)) {
                    this.id1Field = value;
                    this.RaisePropertyChanged("id1");
                }
            }
        }
        
        /// <summary>
        /// 場所識別コード（２台目）
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string id2 {
            get {
                return this.id2Field;
            }
            set {
                if ((object.ReferenceEquals(this.id2Field, value) != true)) {
                    this.id2Field = value;
                    this.RaisePropertyChanged("id2");
                }
            }
        }
        
        /// <summary>
        /// 場所識別コード（３台目）
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string id3 {
            get {
                return this.id3Field;
            }
            set {
                if ((object.ReferenceEquals(this.id3Field, value) != true)) {
                    this.id3Field = value;
                    this.RaisePropertyChanged("id3");
                }
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name = "LicenseDeauthRes_V2_0", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class LicenseDeauthRes_V2_0 : LicenseDeauthRes
    {
    }

    /// <summary>
    /// サーバ日付が不正エラー応答
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "InvalidSysDateRes_V2_0", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class InvalidSysDateRes_V2_0 : ResContBase
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string server_dateField;

        /// <summary>
        ///年月日（ISO8601形式：YYYY-MM-DDThh:mm:ss+hh:mmまたは、YYYY-MM-DDThh:mm:ssZ）
        /// サーバーの日時
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string server_date {
            get {
                return this.server_dateField;
            }
            set {
                if ((object.ReferenceEquals(this.server_dateField, value) != true)) {
                    this.server_dateField = value;
                    this.RaisePropertyChanged("server_date");
                }
            }
        }
    }
    
    /// <summary>
    /// インストール数確認エラー応答
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "InstallationNumStatusCheckRes_V2_0", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class InstallationNumStatusCheckRes_V2_0 : ResContBase
    {
    }

    /// <summary>
    /// ライセンス認証結果（認証不正）
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "LicenseAuthFixRes_V2_0", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class LicenseAuthFixRes_V2_0 : ResContBase
    {
    }
    
    /// <summary>
    /// ライセンス認証結果（認証不正、装備のみパッチ登録可能）
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "LicenseAuthFixRes", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class LicenseAuthFixRes : ResContBase
    {
    }

    /// <summary>
    /// オンライン更新提供（取得）履歴の取得結果
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "OnlineUpdateHistoryRes_V2_0", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class OnlineUpdateHistoryRes_V2_0 : ResContBase
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.UserAuthLAServiceRef.OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo[] listField;
        
        /// <summary>
        /// 更新個数
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int count {
            get {
                return this.countField;
            }
            set {
                if ((this.countField.Equals(value) != true)) {
                    this.countField = value;
                    this.RaisePropertyChanged("count");
                }
            }
        }
        
        /// <summary>
        /// 更新情報
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.NorviTor.UserAuthLAServiceRef.OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo[] list {
            get {
                return this.listField;
            }
            set {
                if ((object.ReferenceEquals(this.listField, value) != true)) {
                    this.listField = value;
                    this.RaisePropertyChanged("list");
                }
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        [System.Serializable()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public class OnLineUpDateHistoryInfo : object, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.IExtensibleDataObject {
            
            [System.NonSerialized()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int account_numField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_dateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_numberField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string computer_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_stateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_state_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_state_updateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private long module_idField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_updateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_gradeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_grade_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_mverField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_mver_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_typeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_type_nameField;
    	    
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
    		
            /// <summary>
            /// 接続アカウント数
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int account_num {
                get {
                    return this.account_numField;
                }
                set {
                    if ((this.account_numField.Equals(value) != true)) {
                        this.account_numField = value;
                        this.RaisePropertyChanged("account_num");
                    }
                }
            }
            
            /// <summary>
            /// 年月日：yyyyMMdd
            /// コンポーネントID発行日
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string com_id_date {
                get {
                    return this.com_id_dateField;
                }
                set {
                    if ((object.ReferenceEquals(this.com_id_dateField, value) != true)) {
                        this.com_id_dateField = value;
                        this.RaisePropertyChanged("com_id_date");
                    }
                }
            }
            
            /// <summary>
            /// コンポーネントID連番
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string com_id_number {
                get {
                    return this.com_id_numberField;
                }
                set {
                    if ((object.ReferenceEquals(this.com_id_numberField, value) != true)) {
                        this.com_id_numberField = value;
                        this.RaisePropertyChanged("com_id_number");
                    }
                }
            }
    		
            /// <summary>
            /// コンピュータ名
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string computer_name {
                get {
                    return this.computer_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.computer_nameField, value) != true)) {
                        this.computer_nameField = value;
                        this.RaisePropertyChanged("computer_name");
                    }
                }
            }
    		
            /// <summary>
            /// インストール状態
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string inst_state {
                get {
                    return this.inst_stateField;
                }
                set {
                    if ((object.ReferenceEquals(this.inst_stateField, value) != true)) {
                        this.inst_stateField = value;
                        this.RaisePropertyChanged("inst_state");
                    }
                }
            }
    		
            /// <summary>
            /// インストール状態名称
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string inst_state_name {
                get {
                    return this.inst_state_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.inst_state_nameField, value) != true)) {
                        this.inst_state_nameField = value;
                        this.RaisePropertyChanged("inst_state_name");
                    }
                }
            }
    		
            /// <summary>
            /// yyyyMMdd
            /// インストール状態が変更された日付
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string inst_state_update {
                get {
                    return this.inst_state_updateField;
                }
                set {
                    if ((object.ReferenceEquals(this.inst_state_updateField, value) != true)) {
                        this.inst_state_updateField = value;
                        this.RaisePropertyChanged("inst_state_update");
                    }
                }
            }
    		
            /// <summary>
            /// モジュールID
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public long module_id {
                get {
                    return this.module_idField;
                }
                set {
                    if ((this.module_idField.Equals(value) != true)) {
                        this.module_idField = value;
                        this.RaisePropertyChanged("module_id");
                    }
                }
            }
    		
            /// <summary>
            /// モジュール名
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string module_name {
                get {
                    return this.module_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.module_nameField, value) != true)) {
                        this.module_nameField = value;
                        this.RaisePropertyChanged("module_name");
                    }
                }
            }
    		
            /// <summary>
            /// 年月日：yyyyMMdd
            /// モジュールが取得した日
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string module_update {
                get {
                    return this.module_updateField;
                }
                set {
                    if ((object.ReferenceEquals(this.module_updateField, value) != true)) {
                        this.module_updateField = value;
                        this.RaisePropertyChanged("module_update");
                    }
                }
            }
    		
            /// <summary>
            /// グレードID
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int product_grade {
                get {
                    return this.product_gradeField;
                }
                set {
                    if ((this.product_gradeField.Equals(value) != true)) {
                        this.product_gradeField = value;
                        this.RaisePropertyChanged("product_grade");
                    }
                }
            }
    		
            /// <summary>
            /// グレード名称
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string product_grade_name {
                get {
                    return this.product_grade_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.product_grade_nameField, value) != true)) {
                        this.product_grade_nameField = value;
                        this.RaisePropertyChanged("product_grade_name");
                    }
                }
            }
            
            /// <summary>
            /// メジャーバージョンID
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int product_mver {
                get {
                    return this.product_mverField;
                }
                set {
                    if ((this.product_mverField.Equals(value) != true)) {
                        this.product_mverField = value;
                        this.RaisePropertyChanged("product_mver");
                    }
                }
            }
            
            /// <summary>
            /// メジャーバージョン名称
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string product_mver_name {
                get {
                    return this.product_mver_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.product_mver_nameField, value) != true)) {
                        this.product_mver_nameField = value;
                        this.RaisePropertyChanged("product_mver_name");
                    }
                }
            }
    		
            /// <summary>
            /// 商品種別ID
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int product_type {
                get {
                    return this.product_typeField;
                }
                set {
                    if ((this.product_typeField.Equals(value) != true)) {
                        this.product_typeField = value;
                        this.RaisePropertyChanged("product_type");
                    }
                }
            }
    		
            /// <summary>
            /// 商品種別名称
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string product_type_name {
                get {
                    return this.product_type_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.product_type_nameField, value) != true)) {
                        this.product_type_nameField = value;
                        this.RaisePropertyChanged("product_type_name");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }

    /// <summary>
    /// メジャーバージョンアップ提供（取得）履歴の取得結果
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "MajorVersionUpHistoryRes_V2_0", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class MajorVersionUpHistoryRes_V2_0 : ResContBase
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int countField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Obtato.NorviTor.UserAuthLAServiceRef.MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo[] listField;
        
        /// <summary>
        /// 更新個数
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int count {
            get {
                return this.countField;
            }
            set {
                if ((this.countField.Equals(value) != true)) {
                    this.countField = value;
                    this.RaisePropertyChanged("count");
                }
            }
        }

        /// <summary>
        /// 更新情報
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obtato.NorviTor.UserAuthLAServiceRef.MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo[] list {
            get {
                return this.listField;
            }
            set {
                if ((object.ReferenceEquals(this.listField, value) != true)) {
                    this.listField = value;
                    this.RaisePropertyChanged("list");
                }
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        [System.Serializable()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public class MajorVersionUpHistoryInfo : object, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.IExtensibleDataObject {
            
            [System.NonSerialized()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int account_numField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_dateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string com_id_numberField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string computer_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_stateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_state_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string inst_state_updateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private long module_idField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string module_updateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_gradeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_grade_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_mverField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_mver_nameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private int product_typeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string product_type_nameField;
          
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            /// <summary>
            /// 接続アカウント数
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int account_num {
                get {
                    return this.account_numField;
                }
                set {
                    if ((this.account_numField.Equals(value) != true)) {
                        this.account_numField = value;
                        this.RaisePropertyChanged("account_num");
                    }
                }
            }
            
            /// <summary>
            /// yyyyMMdd
            /// コンポーネントID発行日
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string com_id_date {
                get {
                    return this.com_id_dateField;
                }
                set {
                    if ((object.ReferenceEquals(this.com_id_dateField, value) != true)) {
                        this.com_id_dateField = value;
                        this.RaisePropertyChanged("com_id_date");
                    }
                }
            }
    		
            /// <summary>
            /// コンポーネントID連番
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string com_id_number {
                get {
                    return this.com_id_numberField;
                }
                set {
                    if ((object.ReferenceEquals(this.com_id_numberField, value) != true)) {
                        this.com_id_numberField = value;
                        this.RaisePropertyChanged("com_id_number");
                    }
                }
            }
    		
            /// <summary>
            /// コンピュータ名
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string computer_name {
                get {
                    return this.computer_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.computer_nameField, value) != true)) {
                        this.computer_nameField = value;
                        this.RaisePropertyChanged("computer_name");
                    }
                }
            }
    		
            /// <summary>
            /// インストール状態
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string inst_state {
                get {
                    return this.inst_stateField;
                }
                set {
                    if ((object.ReferenceEquals(this.inst_stateField, value) != true)) {
                        this.inst_stateField = value;
                        this.RaisePropertyChanged("inst_state");
                    }
                }
            }
    		
            /// <summary>
            /// インストール状態名称
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string inst_state_name {
                get {
                    return this.inst_state_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.inst_state_nameField, value) != true)) {
                        this.inst_state_nameField = value;
                        this.RaisePropertyChanged("inst_state_name");
                    }
                }
            }
    		
            /// <summary>
            /// 年月日：yyyyMMdd
            /// インストール状態が変更された日付
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string inst_state_update {
                get {
                    return this.inst_state_updateField;
                }
                set {
                    if ((object.ReferenceEquals(this.inst_state_updateField, value) != true)) {
                        this.inst_state_updateField = value;
                        this.RaisePropertyChanged("inst_state_update");
                    }
                }
            }
    		
            /// <summary>
            /// モジュールID
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public long module_id {
                get {
                    return this.module_idField;
                }
                set {
                    if ((this.module_idField.Equals(value) != true)) {
                        this.module_idField = value;
                        this.RaisePropertyChanged("module_id");
                    }
                }
            }
    		
            /// <summary>
            /// モジュール名
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string module_name {
                get {
                    return this.module_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.module_nameField, value) != true)) {
                        this.module_nameField = value;
                        this.RaisePropertyChanged("module_name");
                    }
                }
            }
    		
            /// <summary>
            /// 年月日：yyyyMMdd
            /// モジュールが取得した日
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string module_update {
                get {
                    return this.module_updateField;
                }
                set {
                    if ((object.ReferenceEquals(this.module_updateField, value) != true)) {
                        this.module_updateField = value;
                        this.RaisePropertyChanged("module_update");
                    }
                }
            }
    		
            /// <summary>
            /// グレードID
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int product_grade {
                get {
                    return this.product_gradeField;
                }
                set {
                    if ((this.product_gradeField.Equals(value) != true)) {
                        this.product_gradeField = value;
                        this.RaisePropertyChanged("product_grade");
                    }
                }
            }
    		
            /// <summary>
            /// グレード名称
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string product_grade_name {
                get {
                    return this.product_grade_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.product_grade_nameField, value) != true)) {
                        this.product_grade_nameField = value;
                        this.RaisePropertyChanged("product_grade_name");
                    }
                }
            }
            
            /// <summary>
            /// メジャーバージョンID
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int product_mver {
                get {
                    return this.product_mverField;
                }
                set {
                    if ((this.product_mverField.Equals(value) != true)) {
                        this.product_mverField = value;
                        this.RaisePropertyChanged("product_mver");
                    }
                }
            }
            
            /// <summary>
            /// メジャーバージョン名称
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string product_mver_name {
                get {
                    return this.product_mver_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.product_mver_nameField, value) != true)) {
                        this.product_mver_nameField = value;
                        this.RaisePropertyChanged("product_mver_name");
                    }
                }
            }
    		
            /// <summary>
            /// 商品種別ID
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int product_type {
                get {
                    return this.product_typeField;
                }
                set {
                    if ((this.product_typeField.Equals(value) != true)) {
                        this.product_typeField = value;
                        this.RaisePropertyChanged("product_type");
                    }
                }
            }
    		
            /// <summary>
            /// 商品種別名称
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string product_type_name {
                get {
                    return this.product_type_nameField;
                }
                set {
                    if ((object.ReferenceEquals(this.product_type_nameField, value) != true)) {
                        this.product_type_nameField = value;
                        this.RaisePropertyChanged("product_type_name");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
      }
    }
}
