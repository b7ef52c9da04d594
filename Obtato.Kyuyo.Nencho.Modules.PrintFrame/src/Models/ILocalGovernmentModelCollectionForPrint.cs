namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    /// <summary>
    /// 印刷帳票用住民税納付先Modelコレクション: a print source whose models are municipalities
    /// (ILocalGovernmentModelForPrint), listed in the print frame's municipality selection.
    /// </summary>
    public interface ILocalGovernmentModelCollectionForPrint : IModelCollectionForPrint
    {
    }
}
