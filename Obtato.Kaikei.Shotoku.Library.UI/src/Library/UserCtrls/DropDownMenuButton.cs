using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// A tool bar button that drops down a menu: a menu bar with one root item, whose sub-items
    /// are the menu's entries.
    /// </summary>
    public class DropDownMenuButton : Menu
    {
        /// <summary>
        /// The root item; its sub-items drop down when it is clicked.
        /// </summary>
        public MenuItem RootMenu { get; private set; }

        public DropDownMenuButton()
        {
            RootMenu = new MenuItem();
            Items.Add(RootMenu);
        }
    }
}
