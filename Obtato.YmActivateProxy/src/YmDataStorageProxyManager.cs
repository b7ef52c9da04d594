/*
 * Declares the seven delegate signatures that OpeLogProxyManager binds, one to each method of the
 * loaded logger.
 */
using System;
namespace Obtato.YmActivateProxy
{
    internal delegate void LogFunc1(uint? p0, uint p1);
    internal delegate void LogFunc2(Delegate p0, Delegate p1, Delegate p2);
    internal delegate void LogFunc3(string p0, string p1);
    internal delegate void LogFunc4(string p0, double p1);
    internal delegate void LogFunc5(string p0, string[] p1);
    internal delegate void LogFunc6(string p0, double[] p1);
    internal delegate void LogFunc7();
}
