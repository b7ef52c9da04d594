#pragma warning disable 1591

namespace Obtato.NorviTor.OnlineUpdateCompleteServiceRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="OnlineUpdateCompleteServiceRef.IOnlineUpdateCompleteService")]
    public interface IOnlineUpdateCompleteService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOnlineUpdateCompleteService/COUIF04000", ReplyAction="http://tempuri.org/IOnlineUpdateCompleteService/COUIF04000Response")]
        ResContBase COUIF04000(OnlineUpdateCompleteReq requite);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOnlineUpdateCompleteService/COUIF04020", ReplyAction="http://tempuri.org/IOnlineUpdateCompleteService/COUIF04020Response")]
        ResContBase COUIF04020(OnlineUpdateCompleteReq_V2_0 require);
    }
}

#pragma warning restore 1591
