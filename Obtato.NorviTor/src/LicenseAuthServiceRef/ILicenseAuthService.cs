#pragma warning disable 1591

namespace Obtato.NorviTor.LicenseAuthServiceRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LicenseAuthServiceRef.ILicenseAuthService")]
    public interface ILicenseAuthService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseAuthService/CLAIF01000", ReplyAction="http://tempuri.org/ILicenseAuthService/CLAIF01000Response")]
        NorviTor.Transaction.Lac.CLAIF01000.ResContBase CLAIF01000(Obtato.NorviTor.Transaction.Lac.CLAIF01000.LicenseReq require);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseAuthService/CLAIF01020", ReplyAction="http://tempuri.org/ILicenseAuthService/CLAIF01020Response")]
        NorviTor.Transaction.Lac.CLAIF01000.ResContBase CLAIF01020(Obtato.NorviTor.Transaction.Lac.CLAIF01000.LicenseReq_V2_0 require);
    }
}

#pragma warning restore 1591
