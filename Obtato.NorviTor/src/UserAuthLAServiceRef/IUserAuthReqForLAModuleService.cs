#pragma warning disable 1591

namespace Obtato.NorviTor.UserAuthLAServiceRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="UserAuthLAServiceRef.IUserAuthReqForLAModuleService")]
    public interface IUserAuthReqForLAModuleService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserAuthReqForLAModuleService/CUAIF02000", ReplyAction="http://tempuri.org/IUserAuthReqForLAModuleService/CUAIF02000Response")]
        NorviTor.Transaction.Uac.CUAIF02000.ResContBase CUAIF02000(NorviTor.Transaction.Uac.CUAIF02000.UserAuthReqLA_V2_0 require);
    }
}

#pragma warning restore 1591
