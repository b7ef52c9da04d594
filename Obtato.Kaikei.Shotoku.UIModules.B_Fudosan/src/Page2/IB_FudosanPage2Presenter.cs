namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page2
{
    /// <summary>
    /// 青色申告決算書フォーム２部のプレゼンターインターフェイス
    /// </summary>
    public interface IB_FudosanPage2Presenter
    {
        IB_FudosanPage2 Page { get; set; }
    }
}
