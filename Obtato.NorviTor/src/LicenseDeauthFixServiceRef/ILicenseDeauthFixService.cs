#pragma warning disable 1591

namespace Obtato.NorviTor.LicenseDeauthFixServiceRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LicenseDeauthFixServiceRef.ILicenseDeauthFixService")]
    public interface ILicenseDeauthFixService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseDeauthFixService/CLDIF02000", ReplyAction="http://tempuri.org/ILicenseDeauthFixService/CLDIF02000Response")]
        NorviTor.Transaction.Ldac.CLDIF02000.ResContBase CLDIF02000(Obtato.NorviTor.Transaction.Ldac.CLDIF02000.LicenseReq require);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseDeauthFixService/CLDIF02020", ReplyAction="http://tempuri.org/ILicenseDeauthFixService/CLDIF02020Response")]
        NorviTor.Transaction.Ldac.CLDIF02000.ResContBase CLDIF02020(Obtato.NorviTor.Transaction.Ldac.CLDIF02000.LicenseReq_V2_0 require);
    }
}

#pragma warning restore 1591
