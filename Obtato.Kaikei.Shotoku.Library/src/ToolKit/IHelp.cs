/*
 * Contract for showing help by URL or numeric ID, and for registering the one handler that each
 * kind of request is forwarded to. The value being requested travels in a NotifyHelpEventArgs.
 */
namespace Obtato.Kaikei.Shotoku.Library.ToolKit
{
    public interface IHelp
    {
        #region Methods (4) 

        // Public Methods (4) 

        void ShowHelp(string url);
        void ShowHelp(uint helpId);
        void SetEventHandler(NotifyHelpByUrlEventHandler handler);
        void SetEventHandler(NotifyHelpByIdEventHandler handler);

        #endregion Methods 
    }
    public delegate void NotifyHelpByUrlEventHandler(object sender, NotifyHelpEventArgs<string> e);
    public delegate void NotifyHelpByIdEventHandler(object sender, NotifyHelpEventArgs<uint> e);
}
