using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// The check box of the form pages' input fields; Utility.GetShotokuInputControls counts it
    /// among the input controls of a page.
    /// </summary>
    public class EditableCheckBox : CheckBox
    {
    }
}
