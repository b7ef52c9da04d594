namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page2
{
    /// <summary>
    /// 青色申告決算書（一般用）2ページ目のプレゼンターインタフェース
    /// </summary>
    public interface IB_IppanPage2Presenter
    {
    }
}
