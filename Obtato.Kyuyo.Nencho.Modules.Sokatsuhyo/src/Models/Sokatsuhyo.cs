namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models
{
    public interface ISokatsuhyoUpdater
    {
        void SumUpAll();

        void Update提出市区町村数();
    }

    /// <summary>
    /// 印字対象
    /// </summary>
    public enum 総括表印字対象
    {
        /// <summary>
        /// 年間分
        /// </summary>
        年間分,

        /// <summary>
        /// 退職者分
        /// </summary>
        退職者分
    }
}
