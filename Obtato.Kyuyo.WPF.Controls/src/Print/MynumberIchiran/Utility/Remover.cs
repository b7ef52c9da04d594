/*
 * Holds Action delegates in a static list, keeping them reachable so they are not garbage
 * collected.
 */
namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// GCの対象のActionを保留する。
    /// </summary>
    public static class Remover
    {
        public static List<Action> List = new List<Action>();
    }
}
