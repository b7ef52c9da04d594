/*
 * Defines the base for return-form tallying models: a subclass implements SumUp over the whole
 * form and the external closing data. It uses the static helpers here for blank-aware arithmetic
 * and display text. Null stands for a blank amount throughout: addition and subtraction ignore
 * blanks and yield null only when every operand is blank. The clamp helpers pass null through
 * unchanged.
 */
using Obtato.App.Kaikei.Plugin.VelleVex;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Properties;
using System;
using Obtato.Kaikei.Shotoku.Library.Wrapper;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告書B集計モデルの基底クラス
    /// </summary>
    public abstract class ShinkokushoBSumUpModelBase : IShinkokushoBSumUpModel
    {
        /// <summary>
        /// 集計結果
        /// </summary>
        public enum SumupResult
        {
            /// <summary>
            /// The only declared result value.
            /// </summary>
            NoError,
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        protected ShinkokushoBSumUpModelBase()
        {
        }

        /// <summary>
        /// 集計実行
        /// </summary>
        /// <param name="data">申告書B全体</param>
        /// <param name="kessanData">決算他外部データ</param>
        public abstract SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData);

        internal static decimal? Add(decimal? value1, decimal? value2)
        {
            return Sum(value1, value2);
        }

        /// <summary>
        /// Add(null, null) is null, Add(null, 5) is 5 and Add(2, 5) is 7.
        /// </summary>
        internal static decimal? Sum(params decimal?[] values)
        {
            return values.SumOrNull();
        }

        internal static decimal? Sub(decimal? value1, decimal? value2)
        {
            // Subtraction is done as addition of the negated second value, keeping blanks: Sub(5,
            // null) is 5, Sub(null, 5) is -5 and Sub(null, null) is null.
            return Sum(value1, value2 == null ? null : (decimal?)(-value2.Value));
        }

        internal static string Get括弧付き金額(decimal? 金額, MinusSignType 符号表示)
        {
            if (!金額.HasValue) return string.Empty;

            // Zero and positive amounts, and any amount when the sign type is None, get an empty
            // prefix; other negatives get △. In both cases the number is the absolute value in N0
            // format. So -1234 with Triangle fills the resource format with △ and 1,234 under a
            // culture that groups with commas.
            if (金額 >= 0 || 符号表示 == MinusSignType.None)
            {
                return string.Format(Resources.括弧付き金額フォーマット, string.Empty, string.Format("{0:N0}", Math.Abs(金額.Value)));
            }
            else
            {
                return string.Format(Resources.括弧付き金額フォーマット, "△", string.Format("{0:N0}", Math.Abs(金額.Value)));
            }
        }


        internal static string Get国外転出課税制度括弧付き金額(decimal? 金額, MinusSignType 符号表示 = MinusSignType.Triangle, bool ゼロ表示 = false)
        {
            // A zero is hidden unless ゼロ表示 is set; null does not equal 0 here and falls through to
            // the empty string from Get括弧付き金額.
            if (金額 == 0 && ゼロ表示 == false) return string.Empty;
            return Get括弧付き金額(金額, 符号表示);
        }

        internal static decimal? NullableAbs(decimal? src)
        {
            // Null stays null; only present values lose their sign.
            return src.HasValue ? (decimal?)Math.Abs(src.Value) : null;
        }

        internal static decimal? RoundDown(decimal? value, decimal roundValue)
        {
            return value.RoundDown(roundValue);
        }

        internal static decimal? ValidateAndReturn0IfIMinus(decimal? src)
        {
            // null < 0 is false in C#, so null comes back unchanged, the same outcome as
            // ZeroIfMinus.
            return (src < 0) ? 0 : src;
        }

        internal static decimal? ZeroIfMinus(decimal? src)
        {
            if (src == null)
            {
                return null;
            }
            else if (src.Value < 0)
            {
                return 0;
            }
            else
            {
                return src.Value;
            }
        }

        /// <summary>
        /// Mirror of ZeroIfMinus: positives become 0, zero and negatives are kept, null stays null.
        /// </summary>
        internal static decimal? ZeroIfPlus(decimal? src)
        {
            if (src == null)
            {
                return null;
            }
            else if (src.Value > 0)
            {
                return 0;
            }
            else
            {
                return src.Value;
            }
        }

        /// <summary>
        /// 追加帳票が印刷可能かどうか
        /// </summary>
        /// <param name="帳票選択">帳票選択</param>
        /// <returns>1枚でも有効にしてたらtrueを返す</returns>
        internal static bool IsAdditionalChohyoAvailable(Obtato.Kaikei.Shotoku.Data.申告設定.帳票選択 帳票選択)
        {
            // Only the third-sheet and fourth-sheet selections are consulted.
            return 帳票選択.第三表 || 帳票選択.第四表;
        }
    }
}
