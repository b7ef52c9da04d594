namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page3
{
    /// <summary>
    /// 青色申告決算書（一般用）3ページ目のプレゼンターインタフェース
    /// </summary>
    public interface IB_IppanPage3Presenter
    {
    }
}
