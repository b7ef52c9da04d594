namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page4
{
    /// <summary>
    /// 青色申告決算書フォーム４部のプレゼンターインターフェイス
    /// </summary>
    public interface IB_FudosanPage4Presenter
    {
        IB_FudosanPage4 Page { get; set; }
    }
}
