namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page1
{
    /// <summary>
    /// 一般用決算書_一般用_1ページ目画面のプレゼンターインタフェース
    /// </summary>
    public interface IW_IppanPage1Presenter
    {
    }
}
