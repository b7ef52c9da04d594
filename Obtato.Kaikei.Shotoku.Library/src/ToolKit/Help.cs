/*
 * Routes help requests through a process-wide HelpManager singleton to an internal Help object.
 * Help wraps the URL or numeric ID in a NotifyHelpEventArgs and calls the handler registered for
 * that kind of request. Handlers must be registered with SetEventHandler before ShowHelp is
 * called, because Help calls them directly. Each registration replaces the previous handler of
 * that kind rather than adding to it.
 */
namespace Obtato.Kaikei.Shotoku.Library.ToolKit
{
    using System;

    public sealed class HelpManager : IHelp
    {
        #region Fields (1) 

        static HelpManager instance;
        IHelp help;

        #endregion Fields 
        
        #region Properties (1) 

        public static HelpManager Instance
        {
            get
            {
                // The single instance is created the first time it is accessed, and its Help
                // object lives as long as the instance.
                return instance ?? (instance = new HelpManager());
            }
        }

        #endregion Properties 
        
        #region Constructors (1) 

        HelpManager()
        {
            help = new Help();
        }

        #endregion Constructors 

        #region Methods (5) 

        // Public Methods (5) 

        public void ShowHelp(HelpTopicID helpID)
        {
            // A HelpTopicID is cast to its numeric value and sent down the ID path, so it reaches
            // the ID handler, not the URL handler.
            ShowHelp((uint)helpID);
        }

        public void ShowHelp(string url)
        {
            this.help.ShowHelp(url);
        }

        public void ShowHelp(uint helpId)
        {
            this.help.ShowHelp(helpId);
        }

        public void SetEventHandler(NotifyHelpByUrlEventHandler handler)
        {
            this.help.SetEventHandler(handler);
        }

        public void SetEventHandler(NotifyHelpByIdEventHandler handler)
        {
            this.help.SetEventHandler(handler);
        }
        #endregion Methods 
    }

    public class NotifyHelpEventArgs<T> : EventArgs
    {
    #region Constructors (1) 

        public NotifyHelpEventArgs(T t)
        {
            // Holds the URL or help ID being requested. The setter lets a handler change it.
            this.arg = t;
        }

    #endregion Constructors 

    #region Properties (1) 
        public T Arg
        {
            get { return this.arg; }
            set { this.arg = value; }
        }
    #endregion Properties 
    #region Fields (1) 

        private T arg;

    #endregion Fields
    }

    internal class Help : IHelp
    {
        #region Fields (2) 

        /// <summary>
        /// Each field holds one handler, which SetEventHandler overwrites.
        /// </summary>
        NotifyHelpByUrlEventHandler notifyHelpByUrlEvent;
        NotifyHelpByIdEventHandler notifyHelpByIdEvent;

        #endregion Fields 
        
        #region Methods (4) 

        // Public Methods (4) 

        public void ShowHelp(string url)
        {
            var args = new NotifyHelpEventArgs<string>(url);
            // Help is passed as the sender, not the HelpManager that forwarded the call.
            this.notifyHelpByUrlEvent(this, args);
        }

        public void ShowHelp(uint helpId)
        {
            var args = new NotifyHelpEventArgs<uint>(helpId);
            this.notifyHelpByIdEvent(this, args);
        }

        public void SetEventHandler(NotifyHelpByUrlEventHandler handler)
        {
            this.notifyHelpByUrlEvent = handler;
        }

        public void SetEventHandler(NotifyHelpByIdEventHandler handler)
        {
            this.notifyHelpByIdEvent = handler;
        }

        #endregion Methods 
    }
}
