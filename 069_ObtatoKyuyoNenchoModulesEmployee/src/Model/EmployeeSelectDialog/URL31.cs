namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog {
    /// <summary>
    /// The int argument is unused by the signature's contract and carries nothing.
    /// </summary>
    public delegate void SelectionChangedEventHandler(object sender, int dummy);
}
