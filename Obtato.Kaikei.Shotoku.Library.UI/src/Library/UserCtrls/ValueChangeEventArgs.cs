using System;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// Carries the new value and the previous one. The parameterless constructor leaves both at
    /// default(T).
    /// </summary>
    public class ValueChangeEventArgs<T> : EventArgs
    {
        /// <summary>
        /// 現在の値
        /// </summary>
        public T Value { get; set; }
        /// <summary>
        /// 変更前の値
        /// </summary>
        public T OriginalValue { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value">現在の値</param>
        /// <param name="originalValue">変更前の値</param>
        public ValueChangeEventArgs(T value, T originalValue)
        {
            Value = value;
            OriginalValue = originalValue;
        }

        public ValueChangeEventArgs() { }
    }
}
