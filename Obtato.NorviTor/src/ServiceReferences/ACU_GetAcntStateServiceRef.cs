// Generated-style service reference: the parts of the ACU_GetAcntState client that the shipped
// Reference files lack (written from the callers and the sibling references).
namespace Obtato.NorviTor.ACU_GetAcntStateServiceRef {

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_AddWlAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_AddWlAccountNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_CreateInstNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_CreateInstNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_DeleteWlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_DeleteWlRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetAcntStateReq", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetAcntStateReq : object, System.Runtime.Serialization.IExtensibleDataObject {

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string instNum { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int productMver { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sender { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_GetAcntStateRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_GetAcntStateRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_InstallationCheckRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_InstallationCheckRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_ReleaseWlAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_ReleaseWlAccountNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_SetLicenseCountRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_SetLicenseCountRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_TempDisableWlBulkRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_TempDisableWlBulkRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_TempDisableWlRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_TempDisableWlRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ACU_UpdateWlAccountNumRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class ACU_UpdateWlAccountNumRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CertCancelLicenseFixRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertCancelLicenseFixRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CertLicenseCntExpRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertLicenseCntExpRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CertLicenseCntOverRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertLicenseCntOverRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CertLicenseFixRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertLicenseFixRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CertLicenseKeyInvalidRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class CertLicenseKeyInvalidRes : ResContBase {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseKeyInvalidRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class LicenseKeyInvalidRes : ResContBase {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService", Name="ServerErrRes")]
    public class ServerErrRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="UnregCertLicenseKeyRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UnregCertLicenseKeyRes : ResContBase {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="UserCertResLA", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public partial class UserCertResLA : ResContBase {
    }

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ACU_GetAcntStateServiceRef.IACU_GetAcntStateService")]
    public interface IACU_GetAcntStateService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IACU_GetAcntStateService/ACU_GetAcntState", ReplyAction="http://tempuri.org/IACU_GetAcntStateService/ACU_GetAcntStateResponse")]
        ResContBase ACU_GetAcntState(ACU_GetAcntStateReq require);
    }
}
