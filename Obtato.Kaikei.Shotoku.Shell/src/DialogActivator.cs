/*
 * Brings to the front the first open window of the WPF application whose Name equals the given
 * string.
 */
using System.Windows;
using System.Linq;

namespace Obtato.Kaikei.Shotoku.Main
{
    public static class DialogActivator
    {
        public static void Activate(string name)
        {
            var windows = Application.Current.Windows.OfType<Window>();
            if (windows == null)
                return;
            var targetWindow
                = (from w in windows.ToList()
                   where w.Name == name
                   select w).ToList().Find(w => { return (w.Name == name); });
            // When no window has that name, nothing happens.
            if (targetWindow == null)
                return;
            targetWindow.Activate();
        }
    }
}
