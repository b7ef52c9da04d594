namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page1
{
    /// <summary>
    /// 青色申告決算書（一般用）1ページ目のプレゼンターインタフェース
    /// </summary>
    public interface IB_IppanPage1Presenter
    {
    }
}
