namespace Obtato.Kaikei.Shotoku.UIModules.Print
{
    /// <summary>
    /// 印刷画面のビュー（PrintMainRegionに挿入される）
    /// </summary>
    public interface IPrintView
    {
    }
}
