namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// A print target holding the income breakdown, whose pages follow the breakdown setting
    /// chosen on the print screen.
    /// </summary>
    public interface IShotokuUchiwakePrintTarget
    {
        /// <summary>所得の内訳を印刷するかどうか</summary>
        bool IsShotokuUchiwake { get; }

        /// <summary>印刷設定を更新する</summary>
        /// <returns>true:ページが変わった</returns>
        bool UpdateSetting(ShotokuUchiwakePrintSetting param);
    }
}
