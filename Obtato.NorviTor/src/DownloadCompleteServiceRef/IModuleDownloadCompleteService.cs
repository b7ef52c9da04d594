#pragma warning disable 1591

namespace Obtato.NorviTor.DownloadCompleteServiceRef {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DownloadCompleteServiceRef.IModuleDownloadCompleteService")]
    public interface IModuleDownloadCompleteService {
        
        // CODEGEN: メッセージ ContractName がラップされていないため、メッセージ COUIF03000 の応答が生成中にマーシャリングできませんでした。
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModuleDownloadCompleteService/COUIF03000", ReplyAction="http://tempuri.org/IModuleDownloadCompleteService/COUIF03000Response")]
        ResContBase COUIF03000(ModuleDownloadCompleteReq requite);
        
        // CODEGEN: メッセージ ContractName がラップされていないため、メッセージ COUIF03020 の応答が生成中にマーシャリングできませんでした。
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModuleDownloadCompleteService/COUIF03020", ReplyAction="http://tempuri.org/IModuleDownloadCompleteService/COUIF03020Response")]
        ResContBase COUIF03020(ModuleDownloadCompleteReq_V2_0 require);
    }
}

#pragma warning restore 1591
