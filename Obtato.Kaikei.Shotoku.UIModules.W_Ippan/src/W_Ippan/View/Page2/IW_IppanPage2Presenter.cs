namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page2
{
    /// <summary>
    /// 一般用決算書_一般用_2ページ目画面のプレゼンターインタフェース
    /// </summary>
    public interface IW_IppanPage2Presenter
    {
    }
}
