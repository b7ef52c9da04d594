namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    /// <summary>
    /// データの変更を行ったソフトを示す
    /// </summary>
    public enum DataModifier
    {
        /// <summary>
        /// Payroll is 0, the default; only the view-name constructor sets Nencho.
        /// </summary>
        Payroll = 0,
        Nencho = 1,
        // Modifiers the employee module (part 069) reacts to that no part publishes yet.
        FuyoEnsureChanged = 2,
        JuminName = 3,
    }
}
