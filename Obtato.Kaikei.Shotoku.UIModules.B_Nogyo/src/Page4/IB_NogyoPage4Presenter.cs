namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page4
{
    /// <summary>
    /// 青色申告決算書農業所得用フォーム4部のプレゼンターインターフェイス
    /// </summary>
    public interface IB_NogyoPage4Presenter
    {
        IB_NogyoPage4 Page { get; set; }
    }
}
