namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    /// <summary>
    /// 印刷画面用のModelインターフェース
    /// </summary>
    public interface IModelForPrint
    {
        /// <summary>
        /// Name
        /// </summary>
        string Name { get; }
    }
}
