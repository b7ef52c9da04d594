namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    public enum NenchoModeType
    {
        年調 = 0,
        /// <summary>
        /// Implicitly 1.
        /// </summary>
        退職,
        // The company registration mode, in which the declaration toolbar offers CSV output (part 078).
        会社登録,
    }
}
