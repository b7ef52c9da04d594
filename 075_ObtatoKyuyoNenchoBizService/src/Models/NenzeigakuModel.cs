namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// 年税額算出のモデル. The shell (part 055) registers it as a singleton and the employee grid
    /// (part 069) resolves it from the container.
    /// </summary>
    public class NenzeigakuModel
    {
    }
}
