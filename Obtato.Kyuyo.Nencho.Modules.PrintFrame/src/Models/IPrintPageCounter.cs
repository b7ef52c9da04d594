namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    /// <summary>
    /// ページ数を返す
    /// </summary>
    public interface IPrintPageCounter
    {
        /// <summary>
        /// ページ数を返す
        /// </summary>
        /// <returns>ページ数</returns>
        int GetNumberToPrint();
    }
}
