namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    using Obtato.Kyuyo.DataContract;

    /// <summary>
    /// 印刷帳票用住民税納付先Model取得
    /// </summary>
    public interface ILocalGovernmentModelForPrint : IModelForPrint
    {
        /// <summary>
        /// 住民税納付先ID
        /// </summary>
        long 住民税納付先ID { get; }
    }
}
