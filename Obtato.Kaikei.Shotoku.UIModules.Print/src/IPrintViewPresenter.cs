namespace Obtato.Kaikei.Shotoku.UIModules.Print
{
    /// <summary>
    /// 印刷画面のプレゼンター（モジュールが一つだけ登録する）
    /// </summary>
    public interface IPrintViewPresenter
    {
    }
}
