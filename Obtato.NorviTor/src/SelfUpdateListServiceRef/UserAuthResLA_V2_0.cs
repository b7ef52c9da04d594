namespace Obtato.NorviTor.SelfUpdateListServiceRef {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAuthResLA_V2_0", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class UserAuthResLA_V2_0 : ResContBase {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InstNumberRelationRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class InstNumberRelationRes : ResContBase {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InstNumberDisRelationRes", Namespace="http://schemas.datacontract.org/2004/07/Obtato.ACUService")]
    public class InstNumberDisRelationRes : ResContBase {
    }
}
