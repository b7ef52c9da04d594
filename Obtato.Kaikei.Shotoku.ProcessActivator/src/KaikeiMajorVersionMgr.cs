/*
 * Reports the major file version of the running process's main executable, read again on every
 * access.
 */
using System;
using System.Diagnostics;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    public static class KaikeiMajorVersionMgr
    {
        public static int Version
        {
            get { return Process.GetCurrentProcess().MainModule.FileVersionInfo.FileMajorPart; }
        }
    }
}
