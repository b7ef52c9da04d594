// Generated-style service reference: the parts of the ComIdIssue client that the shipped
// Reference files lack (written from the callers and the sibling references).
namespace Obtato.NorviTor.ComIdIssueServiceRef {

    [System.Runtime.Serialization.DataContractAttribute(Name="AccountInstNumRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class AccountInstNumRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="InstallationNumStatusCheckRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class InstallationNumStatusCheckRes_V2_0 : ResContBase {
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

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthFixRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseAuthFixRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthFixRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseAuthFixRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseAuthRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseAuthRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseCntExpRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseCntExpRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseCntOverRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseCntOverRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseDeauthFixRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseDeauthFixRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseDeauthFixRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseDeauthFixRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseDeauthRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseDeauthRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseDeauthUrlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class LicenseDeauthUrlRes : ResContBase {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseKeyInvalidRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class LicenseKeyInvalidRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpInstallCompleteRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class MajorVersionUpInstallCompleteRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="MajorVersionUpListRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class MajorVersionUpListRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ModuleDownloadCompleteRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ModuleDownloadCompleteRes : ResContBase {
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ModuleDownloadCompleteRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ModuleDownloadCompleteRes_V2_0 : ModuleDownloadCompleteRes {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="NoticeUpdModuleCntRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class NoticeUpdModuleCntRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateCompleteRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class OnlineUpdateCompleteRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="OnlineUpdateCompleteRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class OnlineUpdateCompleteRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="SelfUpdateCompleteRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class SelfUpdateCompleteRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="SelfUpdateListRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class SelfUpdateListRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="SelfUpdateListRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class SelfUpdateListRes_V2_0 : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="SelfUpdaterDownloadCompleteRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class SelfUpdaterDownloadCompleteRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="UnregLicenseKeyRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UnregLicenseKeyRes : ResContBase {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidSysDateRes_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ValidSysDateRes_V2_0 : ResContBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string server_dateField;
        
        /// <remarks/>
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

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ComIdIssueServiceRef.IComIdIssueService")]
    public interface IComIdIssueService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IComIdIssueService/CCMIF01000", ReplyAction="http://tempuri.org/IComIdIssueService/CCMIF01000Response")]
        ResContBase CCMIF01000(ComIDReq_V2_0 require);
    }
}
