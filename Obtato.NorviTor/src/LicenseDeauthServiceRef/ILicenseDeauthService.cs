#pragma warning disable 1591

namespace Obtato.NorviTor.LicenseDeauthServiceRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LicenseDeauthServiceRef.ILicenseDeauthService")]
    public interface ILicenseDeauthService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseDeauthService/CLDIF01000", ReplyAction="http://tempuri.org/ILicenseDeauthService/CLDIF01000Response")]
        NorviTor.Transaction.Ldac.CLDIF01000.ResContBase CLDIF01000(Obtato.NorviTor.Transaction.Ldac.CLDIF01000.LicenseReq require);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseDeauthService/CLDIF01020", ReplyAction="http://tempuri.org/ILicenseDeauthService/CLDIF01020Response")]
        NorviTor.Transaction.Ldac.CLDIF01000.ResContBase CLDIF01020(Obtato.NorviTor.Transaction.Ldac.CLDIF01000.LicenseReq_V2_0 require);
    }
}

#pragma warning restore 1591
