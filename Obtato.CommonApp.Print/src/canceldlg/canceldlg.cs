/*
 * Declares a delegate taking a pointer and an integer, returning Boolean.
 */
using System;

namespace Obtato.CommonApp.Print.canceldlg
{
    public delegate Boolean PdAbortProc(IntPtr value, int num);
}
