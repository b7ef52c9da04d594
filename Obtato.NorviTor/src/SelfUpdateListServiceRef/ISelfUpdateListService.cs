#pragma warning disable 1591

namespace Obtato.NorviTor.SelfUpdateListServiceRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SelfUpdateListServiceRef.ISelfUpdateListService")]
    public interface ISelfUpdateListService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelfUpdateListService/CDUIF01000", ReplyAction="http://tempuri.org/ISelfUpdateListService/CDUIF01000Response")]
        ResContBase CDUIF01000(SelfUpdateListReq require);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelfUpdateListService/CDUIF01020", ReplyAction="http://tempuri.org/ISelfUpdateListService/CDUIF01020Response")]
        ResContBase CDUIF01020(SelfUpdateListReq_V2_0 require);
    }
}

#pragma warning restore 1591
