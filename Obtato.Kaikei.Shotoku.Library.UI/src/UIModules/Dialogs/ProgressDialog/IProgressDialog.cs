/*
 * Progress dialog contract that can be shown, closed and disposed, with a settable owner Window.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace Obtato.Kaikei.Shotoku.UIModules.Dialogs.ProgressDialog
{
    public interface IProgressDialog : IDisposable
    {
        void Show();
        void Close();
        Window Owner { get; set; }
    }
}
