/*
 * COM-visible contract for launching an external program over a parent window and returning its
 * exit code.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.EtaxModule.SousaYokusei
{
    [ComVisible(true)]
    [Guid("E78B41CB-12B7-4D1C-B839-D6FFD91607F8")]
    public interface ISousaYokusei
    {
        bool StartETaxModule(IntPtr parent, string uri, string args, out int eTaxModuleExitStatus);
    }
}
