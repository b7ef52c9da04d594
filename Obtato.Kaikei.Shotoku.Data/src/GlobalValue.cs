/*
 * Holds one process-wide, settable minus-sign display setting in a static property.
 */
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.Data
{
    public static class GlobalValue
    {
        /// <summary>
        /// 符号表示の設定です
        /// </summary>
        public static MinusSignType MinusSign { get; set; }
    }
}
