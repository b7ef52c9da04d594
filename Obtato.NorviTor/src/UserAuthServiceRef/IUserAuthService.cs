#pragma warning disable 1591

namespace Obtato.NorviTor.UserAuthServiceRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="UserAuthServiceRef.IUserAuthService")]
    public interface IUserAuthService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserAuthService/CUAIF01000", ReplyAction="http://tempuri.org/IUserAuthService/CUAIF01000Response")]
        NorviTor.Transaction.Uac.CUAIF01000.ResContBase CUAIF01000(NorviTor.Transaction.Uac.CUAIF01000.UserAuthReq require);
    }
}

#pragma warning restore 1591
