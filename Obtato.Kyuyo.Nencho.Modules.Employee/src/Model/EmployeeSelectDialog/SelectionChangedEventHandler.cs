namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog {
    /// <summary>
    /// The int argument is unused by the signature's contract and carries nothing.
    /// </summary>
    public delegate void SelectionChangedEventHandler(object sender, int dummy);

    /// <summary>
    /// Values passed as the int argument of SelectionChangedEventHandler; 0 is what the dialog passes
    /// when it initializes its combo boxes.
    /// </summary>
    public static class SelectionState
    {
        public const int UpdateBySelf = 1;
    }
}
