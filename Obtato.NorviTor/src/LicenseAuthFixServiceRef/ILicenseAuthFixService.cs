#pragma warning disable 1591

namespace Obtato.NorviTor.LicenseAuthFixServiceRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LicenseAuthFixServiceRef.ILicenseAuthFixService")]
    public interface ILicenseAuthFixService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseAuthFixService/CLAIF02000", ReplyAction="http://tempuri.org/ILicenseAuthFixService/CLAIF02000Response")]
        NorviTor.Transaction.Lac.CLAIF02000.ResContBase CLAIF02000(Obtato.NorviTor.Transaction.Lac.CLAIF02000.LicenseReq require);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseAuthFixService/CLAIF02020", ReplyAction="http://tempuri.org/ILicenseAuthFixService/CLAIF02020Response")]
        NorviTor.Transaction.Lac.CLAIF02000.ResContBase CLAIF02020(Obtato.NorviTor.Transaction.Lac.CLAIF02000.LicenseReq_V2_0 require);
    }
}

#pragma warning restore 1591
