using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// Sends a command line to a view's side (navigation) handling. Subscribers filter on the
    /// first word of the line, the target view.
    /// </summary>
    public class SideViewEvent : CompositePresentationEvent<SideViewEventArgs>
    {
    }

    /// <summary>
    /// Payload of <see cref="SideViewEvent"/>: a space-separated command line such as
    /// "B_IppanPage1 OshiraseNavigation OSHIRASE_name True 0", split into words.
    /// </summary>
    public class SideViewEventArgs
    {
        /// <summary>
        /// The side that sends the command (for example "Shell" or "B_IppanSide").
        /// </summary>
        public string SideName { get; private set; }

        /// <summary>
        /// The words of the command line: [0] the target view, [1] the action, then its arguments.
        /// </summary>
        public string[] Parameter { get; private set; }

        public SideViewEventArgs(string sideName, string commandLine)
        {
            SideName = sideName;
            Parameter = (commandLine ?? string.Empty).Split(' ');
        }
    }
}
