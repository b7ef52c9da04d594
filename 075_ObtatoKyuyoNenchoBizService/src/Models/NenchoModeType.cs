namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    public enum NenchoModeType
    {
        年調 = 0,
        /// <summary>
        /// Implicitly 1.
        /// </summary>
        退職,
    }
}
