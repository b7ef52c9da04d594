namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter
{
    public enum FusenFilterKind
    {
        /// <summary>
        /// Selects which note attribute the filter matches on.
        /// </summary>
        Color = 0,
        SystemCode = 1,
        Name = 2,
        // A kind the employee module (part 069) shows with the user note image; no key generator makes it yet.
        Meihoshourui = 3,
    }
}
