namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page4
{
    /// <summary>
    /// 青色申告決算書（一般用）4ページ目のプレゼンターインタフェース
    /// </summary>
    public interface IB_IppanPage4Presenter
    {
    }
}
