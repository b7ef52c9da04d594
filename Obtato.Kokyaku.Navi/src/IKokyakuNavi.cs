/*
 * COM-facing contract that a host uses to create the navigation control under a parent window,
 * resize it, and give it focus.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kokyaku.Navi
{
    [
        Guid("1E0C5CAE-B728-40D3-9D5D-E7E4D39DE7DF")
    ]
    public interface IKokyakuNavi
    {
        IntPtr CreateControl(IntPtr parent,IntPtr mainWnd,int isOpenData,string regkey);

        void SizeChange();

        void SetNaviFocus();
    }
}
