using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// The editable combo box of the form pages' input fields (for example the relationship of a
    /// family employee); Utility.GetShotokuInputControls counts it among the input controls.
    /// </summary>
    public class LEditableComboBox : EditableComboBox
    {
    }
}
