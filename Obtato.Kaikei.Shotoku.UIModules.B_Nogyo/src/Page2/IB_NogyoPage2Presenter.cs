namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page2
{
    /// <summary>
    /// 青色申告決算書農業所得用フォーム2部のプレゼンターインターフェイス
    /// </summary>
    public interface IB_NogyoPage2Presenter
    {
        IB_NogyoPage2 Page { get; set; }
    }
}
