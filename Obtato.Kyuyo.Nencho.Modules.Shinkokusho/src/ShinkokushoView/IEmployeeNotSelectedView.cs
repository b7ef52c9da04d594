namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoView
{
    /// <summary>
    /// Shown in the report region in place of a form while no employee is selected.
    /// </summary>
    public interface IEmployeeNotSelectedView
    {
    }
}
