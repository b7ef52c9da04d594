/*
 * Declares an internal interface that adds Begin, End and BaseInfoChanged events to
 * IJigyoshoDataEvent2.
 */
using System;
using Obtato.Kaikei.Plugin.Contract;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
    /// <summary>
    /// Shellサービスに対するIJigyoshoDataLockerインターフェースプロキシ。
    /// </summary>
    interface IJigyoshoDataLocker : IJigyoshoDataEvent2
    {
        event EventHandler Begin;
        event EventHandler End;
        /// <summary>
        /// Unlike Begin and End, handlers here receive BaseInfoChangedEventArgs.
        /// </summary>
        event EventHandler<BaseInfoChangedEventArgs> BaseInfoChanged;
    }
}
