#pragma warning disable 1591

namespace Obtato.NorviTor.UpdateListServiceRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="UpdateListServiceRef.IUpdateListService")]
    public interface IUpdateListService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateListService/COUIF01000", ReplyAction="http://tempuri.org/IUpdateListService/COUIF01000Response")]
        ResContBase COUIF01000(UpdateListReq requite);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateListService/COUIF01020", ReplyAction="http://tempuri.org/IUpdateListService/COUIF01020Response")]
        ResContBase COUIF01020(UpdateListReq_V2_0 requite);
    }
}

#pragma warning restore 1591
