using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Obtato.NorviTor.LicenseDeauthFixServiceRef
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "AccountInstNumRes_V2_0", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class AccountInstNumRes_V2_0 : ResContBase
    {
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DebuggerStepThrough]
        [Serializable]
        [DataContract(Name = "AccountInstNumRes_V2_0.InstrationNumber", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public class InstrationNumber : IExtensibleDataObject, INotifyPropertyChanged
        {
            [NonSerialized]
            private ExtensionDataObject extensionDataField;

            [OptionalField]
            private string instration_numberField;

            [OptionalField]
            private int licence_countField;

            [OptionalField]
            private int product_gradeField;

            [OptionalField]
            private string product_grade_nameField;

            [OptionalField]
            private int product_mverField;

            [OptionalField]
            private string product_mver_nameField;

            [OptionalField]
            private int product_typeField;

            [OptionalField]
            private string product_type_nameField;

            public ExtensionDataObject ExtensionData
            {
                get { return this.extensionDataField; }
                set { this.extensionDataField = value; }
            }

            [DataMember]
            public string instration_number
            {
                get { return this.instration_numberField; }
                set
                {
                    if (((object)(this.instration_numberField) != (object)(value)))
                    {
                        this.instration_numberField = value;
                        this.RaisePropertyChanged("instration_number");
                    }
                }
            }

            [DataMember]
            public int licence_count
            {
                get { return this.licence_countField; }
                set
                {
                    if ((this.licence_countField.Equals(value) != true))
                    {
                        this.licence_countField = value;
                        this.RaisePropertyChanged("licence_count");
                    }
                }
            }

            [DataMember]
            public int product_grade
            {
                get { return this.product_gradeField; }
                set
                {
                    if ((this.product_gradeField.Equals(value) != true))
                    {
                        this.product_gradeField = value;
                        this.RaisePropertyChanged("product_grade");
                    }
                }
            }

            [DataMember]
            public string product_grade_name
            {
                get { return this.product_grade_nameField; }
                set
                {
                    if (((object)(this.product_grade_nameField) != (object)(value)))
                    {
                        this.product_grade_nameField = value;
                        this.RaisePropertyChanged("product_grade_name");
                    }
                }
            }

            [DataMember]
            public int product_mver
            {
                get { return this.product_mverField; }
                set
                {
                    if ((this.product_mverField.Equals(value) != true))
                    {
                        this.product_mverField = value;
                        this.RaisePropertyChanged("product_mver");
                    }
                }
            }

            [DataMember]
            public string product_mver_name
            {
                get { return this.product_mver_nameField; }
                set
                {
                    if (((object)(this.product_mver_nameField) != (object)(value)))
                    {
                        this.product_mver_nameField = value;
                        this.RaisePropertyChanged("product_mver_name");
                    }
                }
            }

            [DataMember]
            public int product_type
            {
                get { return this.product_typeField; }
                set
                {
                    if ((this.product_typeField.Equals(value) != true))
                    {
                        this.product_typeField = value;
                        this.RaisePropertyChanged("product_type");
                    }
                }
            }

            [DataMember]
            public string product_type_name
            {
                get { return this.product_type_nameField; }
                set
                {
                    if (((object)(this.product_type_nameField) != (object)(value)))
                    {
                        this.product_type_nameField = value;
                        this.RaisePropertyChanged("product_type_name");
                    }
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged(string propertyName)
            {
                var propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null))
                {
                    propertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        [OptionalField]
        private AccountInstNumRes_V2_0.InstrationNumber[] instration_number_listField;

        [DataMember]
        public AccountInstNumRes_V2_0.InstrationNumber[] instration_number_list
        {
            get { return this.instration_number_listField; }
            set
            {
                if ((this.instration_number_listField != value))
                {
                    this.instration_number_listField = value;
                    this.RaisePropertyChanged("instration_number_list");
                }
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "InstNumberDisRelationRes", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class InstNumberDisRelationRes : ResContBase
    {
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "OnlineUpdateHistoryRes_V2_0", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class OnlineUpdateHistoryRes_V2_0 : ResContBase
    {
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DebuggerStepThrough]
        [Serializable]
        [DataContract(Name = "OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public class OnLineUpDateHistoryInfo : IExtensibleDataObject, INotifyPropertyChanged
        {
            [NonSerialized]
            private ExtensionDataObject extensionDataField;

            [OptionalField]
            private int account_numField;

            [OptionalField]
            private string com_id_dateField;

            [OptionalField]
            private string com_id_numberField;

            [OptionalField]
            private string computer_nameField;

            [OptionalField]
            private string inst_stateField;

            [OptionalField]
            private string inst_state_nameField;

            [OptionalField]
            private string inst_state_updateField;

            [OptionalField]
            private long module_idField;

            [OptionalField]
            private string module_nameField;

            [OptionalField]
            private string module_updateField;

            [OptionalField]
            private int product_gradeField;

            [OptionalField]
            private string product_grade_nameField;

            [OptionalField]
            private int product_mverField;

            [OptionalField]
            private string product_mver_nameField;

            [OptionalField]
            private int product_typeField;

            [OptionalField]
            private string product_type_nameField;

            public ExtensionDataObject ExtensionData
            {
                get { return this.extensionDataField; }
                set { this.extensionDataField = value; }
            }

            [DataMember]
            public int account_num
            {
                get { return this.account_numField; }
                set
                {
                    if ((this.account_numField.Equals(value) != true))
                    {
                        this.account_numField = value;
                        this.RaisePropertyChanged("account_num");
                    }
                }
            }

            [DataMember]
            public string com_id_date
            {
                get { return this.com_id_dateField; }
                set
                {
                    if (((object)(this.com_id_dateField) != (object)(value)))
                    {
                        this.com_id_dateField = value;
                        this.RaisePropertyChanged("com_id_date");
                    }
                }
            }

            [DataMember]
            public string com_id_number
            {
                get { return this.com_id_numberField; }
                set
                {
                    if (((object)(this.com_id_numberField) != (object)(value)))
                    {
                        this.com_id_numberField = value;
                        this.RaisePropertyChanged("com_id_number");
                    }
                }
            }

            [DataMember]
            public string computer_name
            {
                get { return this.computer_nameField; }
                set
                {
                    if (((object)(this.computer_nameField) != (object)(value)))
                    {
                        this.computer_nameField = value;
                        this.RaisePropertyChanged("computer_name");
                    }
                }
            }

            [DataMember]
            public string inst_state
            {
                get { return this.inst_stateField; }
                set
                {
                    if (((object)(this.inst_stateField) != (object)(value)))
                    {
                        this.inst_stateField = value;
                        this.RaisePropertyChanged("inst_state");
                    }
                }
            }

            [DataMember]
            public string inst_state_name
            {
                get { return this.inst_state_nameField; }
                set
                {
                    if (((object)(this.inst_state_nameField) != (object)(value)))
                    {
                        this.inst_state_nameField = value;
                        this.RaisePropertyChanged("inst_state_name");
                    }
                }
            }

            [DataMember]
            public string inst_state_update
            {
                get { return this.inst_state_updateField; }
                set
                {
                    if (((object)(this.inst_state_updateField) != (object)(value)))
                    {
                        this.inst_state_updateField = value;
                        this.RaisePropertyChanged("inst_state_update");
                    }
                }
            }

            [DataMember]
            public long module_id
            {
                get { return this.module_idField; }
                set
                {
                    if ((this.module_idField.Equals(value) != true))
                    {
                        this.module_idField = value;
                        this.RaisePropertyChanged("module_id");
                    }
                }
            }

            [DataMember]
            public string module_name
            {
                get { return this.module_nameField; }
                set
                {
                    if (((object)(this.module_nameField) != (object)(value)))
                    {
                        this.module_nameField = value;
                        this.RaisePropertyChanged("module_name");
                    }
                }
            }

            [DataMember]
            public string module_update
            {
                get { return this.module_updateField; }
                set
                {
                    if (((object)(this.module_updateField) != (object)(value)))
                    {
                        this.module_updateField = value;
                        this.RaisePropertyChanged("module_update");
                    }
                }
            }

            [DataMember]
            public int product_grade
            {
                get { return this.product_gradeField; }
                set
                {
                    if ((this.product_gradeField.Equals(value) != true))
                    {
                        this.product_gradeField = value;
                        this.RaisePropertyChanged("product_grade");
                    }
                }
            }

            [DataMember]
            public string product_grade_name
            {
                get { return this.product_grade_nameField; }
                set
                {
                    if (((object)(this.product_grade_nameField) != (object)(value)))
                    {
                        this.product_grade_nameField = value;
                        this.RaisePropertyChanged("product_grade_name");
                    }
                }
            }

            [DataMember]
            public int product_mver
            {
                get { return this.product_mverField; }
                set
                {
                    if ((this.product_mverField.Equals(value) != true))
                    {
                        this.product_mverField = value;
                        this.RaisePropertyChanged("product_mver");
                    }
                }
            }

            [DataMember]
            public string product_mver_name
            {
                get { return this.product_mver_nameField; }
                set
                {
                    if (((object)(this.product_mver_nameField) != (object)(value)))
                    {
                        this.product_mver_nameField = value;
                        this.RaisePropertyChanged("product_mver_name");
                    }
                }
            }

            [DataMember]
            public int product_type
            {
                get { return this.product_typeField; }
                set
                {
                    if ((this.product_typeField.Equals(value) != true))
                    {
                        this.product_typeField = value;
                        this.RaisePropertyChanged("product_type");
                    }
                }
            }

            [DataMember]
            public string product_type_name
            {
                get { return this.product_type_nameField; }
                set
                {
                    if (((object)(this.product_type_nameField) != (object)(value)))
                    {
                        this.product_type_nameField = value;
                        this.RaisePropertyChanged("product_type_name");
                    }
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged(string propertyName)
            {
                var propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null))
                {
                    propertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        [OptionalField]
        private int countField;

        [OptionalField]
        private OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo[] listField;

        [DataMember]
        public int count
        {
            get { return this.countField; }
            set
            {
                if ((this.countField.Equals(value) != true))
                {
                    this.countField = value;
                    this.RaisePropertyChanged("count");
                }
            }
        }

        [DataMember]
        public OnlineUpdateHistoryRes_V2_0.OnLineUpDateHistoryInfo[] list
        {
            get { return this.listField; }
            set
            {
                if ((this.listField != value))
                {
                    this.listField = value;
                    this.RaisePropertyChanged("list");
                }
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "OnlineUpdateUrlRes_V2_0", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class OnlineUpdateUrlRes_V2_0 : ResContBase
    {
        [OptionalField]
        private string ccmif01000Field;

        [OptionalField]
        private string cduif01020Field;

        [OptionalField]
        private string cduif02000Field;

        [OptionalField]
        private string cduif03000Field;

        [OptionalField]
        private string clcif01000Field;

        [OptionalField]
        private string couif01020Field;

        [OptionalField]
        private string couif02020Field;

        [OptionalField]
        private string couif03020Field;

        [OptionalField]
        private string couif04020Field;

        [OptionalField]
        private string cuaif01000Field;

        [DataMember]
        public string ccmif01000
        {
            get { return this.ccmif01000Field; }
            set
            {
                if (((object)(this.ccmif01000Field) != (object)(value)))
                {
                    this.ccmif01000Field = value;
                    this.RaisePropertyChanged("ccmif01000");
                }
            }
        }

        [DataMember]
        public string cduif01020
        {
            get { return this.cduif01020Field; }
            set
            {
                if (((object)(this.cduif01020Field) != (object)(value)))
                {
                    this.cduif01020Field = value;
                    this.RaisePropertyChanged("cduif01020");
                }
            }
        }

        [DataMember]
        public string cduif02000
        {
            get { return this.cduif02000Field; }
            set
            {
                if (((object)(this.cduif02000Field) != (object)(value)))
                {
                    this.cduif02000Field = value;
                    this.RaisePropertyChanged("cduif02000");
                }
            }
        }

        [DataMember]
        public string cduif03000
        {
            get { return this.cduif03000Field; }
            set
            {
                if (((object)(this.cduif03000Field) != (object)(value)))
                {
                    this.cduif03000Field = value;
                    this.RaisePropertyChanged("cduif03000");
                }
            }
        }

        [DataMember]
        public string clcif01000
        {
            get { return this.clcif01000Field; }
            set
            {
                if (((object)(this.clcif01000Field) != (object)(value)))
                {
                    this.clcif01000Field = value;
                    this.RaisePropertyChanged("clcif01000");
                }
            }
        }

        [DataMember]
        public string couif01020
        {
            get { return this.couif01020Field; }
            set
            {
                if (((object)(this.couif01020Field) != (object)(value)))
                {
                    this.couif01020Field = value;
                    this.RaisePropertyChanged("couif01020");
                }
            }
        }

        [DataMember]
        public string couif02020
        {
            get { return this.couif02020Field; }
            set
            {
                if (((object)(this.couif02020Field) != (object)(value)))
                {
                    this.couif02020Field = value;
                    this.RaisePropertyChanged("couif02020");
                }
            }
        }

        [DataMember]
        public string couif03020
        {
            get { return this.couif03020Field; }
            set
            {
                if (((object)(this.couif03020Field) != (object)(value)))
                {
                    this.couif03020Field = value;
                    this.RaisePropertyChanged("couif03020");
                }
            }
        }

        [DataMember]
        public string couif04020
        {
            get { return this.couif04020Field; }
            set
            {
                if (((object)(this.couif04020Field) != (object)(value)))
                {
                    this.couif04020Field = value;
                    this.RaisePropertyChanged("couif04020");
                }
            }
        }

        [DataMember]
        public string cuaif01000
        {
            get { return this.cuaif01000Field; }
            set
            {
                if (((object)(this.cuaif01000Field) != (object)(value)))
                {
                    this.cuaif01000Field = value;
                    this.RaisePropertyChanged("cuaif01000");
                }
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "UserAuthResLA_V2_0", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class UserAuthResLA_V2_0 : ResContBase
    {
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "InstNumberRelationRes", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class InstNumberRelationRes : ResContBase
    {
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "MajorVersionUpHistoryRes_V2_0", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class MajorVersionUpHistoryRes_V2_0 : ResContBase
    {
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DebuggerStepThrough]
        [Serializable]
        [DataContract(Name = "MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo", Namespace = "http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
        public class MajorVersionUpHistoryInfo : IExtensibleDataObject, INotifyPropertyChanged
        {
            [NonSerialized]
            private ExtensionDataObject extensionDataField;

            [OptionalField]
            private int account_numField;

            [OptionalField]
            private string com_id_dateField;

            [OptionalField]
            private string com_id_numberField;

            [OptionalField]
            private string computer_nameField;

            [OptionalField]
            private string inst_stateField;

            [OptionalField]
            private string inst_state_nameField;

            [OptionalField]
            private string inst_state_updateField;

            [OptionalField]
            private long module_idField;

            [OptionalField]
            private string module_nameField;

            [OptionalField]
            private string module_updateField;

            [OptionalField]
            private int product_gradeField;

            [OptionalField]
            private string product_grade_nameField;

            [OptionalField]
            private int product_mverField;

            [OptionalField]
            private string product_mver_nameField;

            [OptionalField]
            private int product_typeField;

            [OptionalField]
            private string product_type_nameField;

            public ExtensionDataObject ExtensionData
            {
                get { return this.extensionDataField; }
                set { this.extensionDataField = value; }
            }

            [DataMember]
            public int account_num
            {
                get { return this.account_numField; }
                set
                {
                    if ((this.account_numField.Equals(value) != true))
                    {
                        this.account_numField = value;
                        this.RaisePropertyChanged("account_num");
                    }
                }
            }

            [DataMember]
            public string com_id_date
            {
                get { return this.com_id_dateField; }
                set
                {
                    if (((object)(this.com_id_dateField) != (object)(value)))
                    {
                        this.com_id_dateField = value;
                        this.RaisePropertyChanged("com_id_date");
                    }
                }
            }

            [DataMember]
            public string com_id_number
            {
                get { return this.com_id_numberField; }
                set
                {
                    if (((object)(this.com_id_numberField) != (object)(value)))
                    {
                        this.com_id_numberField = value;
                        this.RaisePropertyChanged("com_id_number");
                    }
                }
            }

            [DataMember]
            public string computer_name
            {
                get { return this.computer_nameField; }
                set
                {
                    if (((object)(this.computer_nameField) != (object)(value)))
                    {
                        this.computer_nameField = value;
                        this.RaisePropertyChanged("computer_name");
                    }
                }
            }

            [DataMember]
            public string inst_state
            {
                get { return this.inst_stateField; }
                set
                {
                    if (((object)(this.inst_stateField) != (object)(value)))
                    {
                        this.inst_stateField = value;
                        this.RaisePropertyChanged("inst_state");
                    }
                }
            }

            [DataMember]
            public string inst_state_name
            {
                get { return this.inst_state_nameField; }
                set
                {
                    if (((object)(this.inst_state_nameField) != (object)(value)))
                    {
                        this.inst_state_nameField = value;
                        this.RaisePropertyChanged("inst_state_name");
                    }
                }
            }

            [DataMember]
            public string inst_state_update
            {
                get { return this.inst_state_updateField; }
                set
                {
                    if (((object)(this.inst_state_updateField) != (object)(value)))
                    {
                        this.inst_state_updateField = value;
                        this.RaisePropertyChanged("inst_state_update");
                    }
                }
            }

            [DataMember]
            public long module_id
            {
                get { return this.module_idField; }
                set
                {
                    if ((this.module_idField.Equals(value) != true))
                    {
                        this.module_idField = value;
                        this.RaisePropertyChanged("module_id");
                    }
                }
            }

            [DataMember]
            public string module_name
            {
                get { return this.module_nameField; }
                set
                {
                    if (((object)(this.module_nameField) != (object)(value)))
                    {
                        this.module_nameField = value;
                        this.RaisePropertyChanged("module_name");
                    }
                }
            }

            [DataMember]
            public string module_update
            {
                get { return this.module_updateField; }
                set
                {
                    if (((object)(this.module_updateField) != (object)(value)))
                    {
                        this.module_updateField = value;
                        this.RaisePropertyChanged("module_update");
                    }
                }
            }

            [DataMember]
            public int product_grade
            {
                get { return this.product_gradeField; }
                set
                {
                    if ((this.product_gradeField.Equals(value) != true))
                    {
                        this.product_gradeField = value;
                        this.RaisePropertyChanged("product_grade");
                    }
                }
            }

            [DataMember]
            public string product_grade_name
            {
                get { return this.product_grade_nameField; }
                set
                {
                    if (((object)(this.product_grade_nameField) != (object)(value)))
                    {
                        this.product_grade_nameField = value;
                        this.RaisePropertyChanged("product_grade_name");
                    }
                }
            }

            [DataMember]
            public int product_mver
            {
                get { return this.product_mverField; }
                set
                {
                    if ((this.product_mverField.Equals(value) != true))
                    {
                        this.product_mverField = value;
                        this.RaisePropertyChanged("product_mver");
                    }
                }
            }

            [DataMember]
            public string product_mver_name
            {
                get { return this.product_mver_nameField; }
                set
                {
                    if (((object)(this.product_mver_nameField) != (object)(value)))
                    {
                        this.product_mver_nameField = value;
                        this.RaisePropertyChanged("product_mver_name");
                    }
                }
            }

            [DataMember]
            public int product_type
            {
                get { return this.product_typeField; }
                set
                {
                    if ((this.product_typeField.Equals(value) != true))
                    {
                        this.product_typeField = value;
                        this.RaisePropertyChanged("product_type");
                    }
                }
            }

            [DataMember]
            public string product_type_name
            {
                get { return this.product_type_nameField; }
                set
                {
                    if (((object)(this.product_type_nameField) != (object)(value)))
                    {
                        this.product_type_nameField = value;
                        this.RaisePropertyChanged("product_type_name");
                    }
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged(string propertyName)
            {
                var propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null))
                {
                    propertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        [OptionalField]
        private int countField;

        [OptionalField]
        private MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo[] listField;

        [DataMember]
        public int count
        {
            get { return this.countField; }
            set
            {
                if ((this.countField.Equals(value) != true))
                {
                    this.countField = value;
                    this.RaisePropertyChanged("count");
                }
            }
        }

        [DataMember]
        public MajorVersionUpHistoryRes_V2_0.MajorVersionUpHistoryInfo[] list
        {
            get { return this.listField; }
            set
            {
                if ((this.listField != value))
                {
                    this.listField = value;
                    this.RaisePropertyChanged("list");
                }
            }
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    public class LicenseDeauthFixServiceClient : ClientBase<ILicenseDeauthFixService>, ILicenseDeauthFixService
    {
        public LicenseDeauthFixServiceClient()
        {
        }

        public LicenseDeauthFixServiceClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public LicenseDeauthFixServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public LicenseDeauthFixServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public LicenseDeauthFixServiceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public ResContBase CLDIF02000(LicenseReq require)
        {
            return base.Channel.CLDIF02000(require);
        }

        public ResContBase CLDIF02020(LicenseReq_V2_0 require)
        {
            return base.Channel.CLDIF02020(require);
        }
    }
}
