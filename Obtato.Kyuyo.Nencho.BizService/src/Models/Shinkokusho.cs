namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// Base of the declaration forms built for printing (保険料控除申告書).
    /// </summary>
    public class 申告書
    {
    }
}
