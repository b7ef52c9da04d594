/*
 * Shows help for a native window handle, chosen either by URL or by a numeric id.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public interface IHelpAdapter : IDisposable
    {
        void ShowHelpByUrl(IntPtr hwnd, String url);
        void ShowHelpById(IntPtr hwnd, uint helpId);
    }
}
