/*
 * Lets a subclass stand for a set of accepted strings. With either operand order, == against a
 * string is true when that string is one of the values from Candidate(), and != is its negation.
 * An implicit conversion to string yields CurrentString() instead. Equality never consults
 * CurrentString, so one object can compare equal to several different strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obtato.CommonApp.Print
{
    /// <summary>
    /// 複数の文字列者と同一性テストを行うためのロジックを取り出した抽象クラスです。
    /// </summary>
    internal abstract class MultipleStringEquation
    {
        #region 等号・不等号演算子のオーバーロード

        /// <summary>
        /// 比較対象の文字列のいずれとも一致しないかを判定します。
        /// </summary>
        /// <param name="thisObj">比較元のオブジェクト</param>
        /// <param name="value">比較する文字列</param>
        /// <returns>いずれとも一致しなければtrue</returns>
        public static bool operator !=(MultipleStringEquation thisObj, string value)
        {
            return !(thisObj == value);
        }

        public static bool operator ==(MultipleStringEquation thisObj, string value)
        {
            // Contains uses default string equality, which is ordinal and case-sensitive. For
            // example, with candidates "a" and "b", obj == "b" is true and obj == "B" is false.
            return thisObj.Candidate().Contains(value);
        }

        public static bool operator !=(string value, MultipleStringEquation thisObj)
        {
            return !(thisObj == value);
        }

        /// <summary>
        /// The reversed operand order delegates to the overload above, so "x" == obj and obj == "x"
        /// always agree.
        /// </summary>
        public static bool operator ==(string value, MultipleStringEquation thisObj)
        {
            return thisObj == value;
        }

        #endregion

        /// <summary>
        /// 比較対象の文字列を取得する抽象メソッドです。
        /// </summary>
        /// <returns></returns>
        protected abstract IEnumerable<string> Candidate();

        /// <summary>
        /// デフォルトで返却する文字列を取得する抽象メソッドです。
        /// </summary>
        /// <returns></returns>
        protected abstract string CurrentString();

        /// <summary>
        /// 暗黙的な文字列への変換です。
        /// </summary>
        /// <param name="thisObj"></param>
        public static implicit operator string(MultipleStringEquation thisObj)
        {
            // Assigning the object to a string gives this single value, while comparisons accept
            // any candidate.
            return thisObj.CurrentString();
        }
    }
}
