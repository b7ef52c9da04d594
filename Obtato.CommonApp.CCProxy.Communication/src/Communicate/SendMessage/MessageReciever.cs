/*
 * Turns the payload of a received WM_COPYDATA message back into an object. The structure at lParam
 * gives the data pointer and length, the bytes are read as an ANSI string, and the JSON is
 * deserialized into T.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.SendMessage
{
    public class MessageReciever : IMessageReciever
    {
        /// <summary>
        /// セットされたデータを読み取っていく。
        /// </summary>
        /// <typeparam name="T">読み取り型</typeparam>
        /// <param name="lParam">読み取りデータ</param>
        /// <returns>読み取り結果</returns>
        public T Recieve<T>(IntPtr lParam) where T : class
        {
            var cds = new NativeMethods.COPYDATASTRUCT();
            // lParam must be the COPYDATASTRUCT pointer of the message being handled, since the
            // data is valid only during that call.
            cds = (NativeMethods.COPYDATASTRUCT)Marshal.PtrToStructure(lParam, typeof(NativeMethods.COPYDATASTRUCT));
            var str = Marshal.PtrToStringAnsi(cds.lpData, cds.cbData);
            // The text is cut at the first NUL, so any bytes read past the string's terminator are
            // dropped before parsing.
            var end = str.IndexOf('\0');
            if (end >= 0) str = str.Substring(0, end);

            return JsonUtility.ToClassData<T>(str);
        }
    }
}
