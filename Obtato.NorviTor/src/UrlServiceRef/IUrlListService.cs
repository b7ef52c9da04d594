#pragma warning disable 1591

namespace Obtato.NorviTor.UrlServiceRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="UrlServiceRef.IUrlListService")]
    public interface IUrlListService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrlListService/SHRIF01000", ReplyAction="http://tempuri.org/IUrlListService/SHRIF01000Response")]
        NorviTor.Transaction.Shrtc.SHRIF01000.ResContBase SHRIF01000(NorviTor.Transaction.Shrtc.SHRIF01000.UrlReq requite);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrlListService/SHRIF01001", ReplyAction="http://tempuri.org/IUrlListService/SHRIF01001Response")]
        NorviTor.Transaction.Shrtc.SHRIF01000.ResContBase SHRIF01001(NorviTor.Transaction.Shrtc.SHRIF01000.UrlReq requite);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrlListService/SHRIF01002", ReplyAction="http://tempuri.org/IUrlListService/SHRIF01002Response")]
        NorviTor.Transaction.Shrtc.SHRIF01000.ResContBase SHRIF01002(NorviTor.Transaction.Shrtc.SHRIF01000.UrlReq requite);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrlListService/SHRIF01003", ReplyAction="http://tempuri.org/IUrlListService/SHRIF01003Response")]
        NorviTor.Transaction.Shrtc.SHRIF01000.ResContBase SHRIF01003(NorviTor.Transaction.Shrtc.SHRIF01000.UrlReq_V2_0 requite);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrlListService/SHRIF01020", ReplyAction="http://tempuri.org/IUrlListService/SHRIF01020Response")]
        NorviTor.Transaction.Shrtc.SHRIF01000.ResContBase SHRIF01020(NorviTor.Transaction.Shrtc.SHRIF01000.UrlReq_V2_0 require);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrlListService/SHRIF01021", ReplyAction="http://tempuri.org/IUrlListService/SHRIF01021Response")]
        NorviTor.Transaction.Shrtc.SHRIF01000.ResContBase SHRIF01021(NorviTor.Transaction.Shrtc.SHRIF01000.UrlReq_V2_0 require);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUrlListService/SHRIF01022", ReplyAction="http://tempuri.org/IUrlListService/SHRIF01022Response")]
        NorviTor.Transaction.Shrtc.SHRIF01000.ResContBase SHRIF01022(NorviTor.Transaction.Shrtc.SHRIF01000.UrlReq_V2_0 require);
    }
}

#pragma warning restore 1591
