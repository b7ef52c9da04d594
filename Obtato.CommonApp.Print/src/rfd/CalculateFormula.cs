/*
 * Parses an arithmetic string once, at construction, into a System.Linq.Expressions tree, and
 * GetValue evaluates that tree to a double. putNode splits the text at the last top-level + or -,
 * or failing that at *, / or %, and recurses on both sides, so lower-precedence operators form the
 * root and chains of equal precedence associate to the left. Every leaf becomes a double constant.
 */
using Obtato.CommonApp.Print.ResouceConverter;
using Obtato.CommonApp.Print.Log;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Obtato.CommonApp.Print.rfd
{
	/// <summary>
	/// 四則演算処理クラス
	/// </summary>
	public class CalculateFormula
	{
        /// <summary>
        /// Root of the parsed tree; stays null when the constructor receives null, and GetValue
        /// then returns 0.
        /// </summary>
        private Expression node;

        private static Func<char, bool> fw;
        private static Func<char, bool> fx;
        private string firstString(string str, int i)
        {
            return str.Substring(0, i);
        }
        private string secondString(string str, int i)
        {
            if (i < str.Length)
            {
                return str.Substring(i);
            }
            return null;
        }
        private string cleanEndKakko(string str)
        {
            bool sw = false;
            // Strips one outer pair only when the first '(' closes at the last character: "(1+2)"
            // becomes "1+2", but "(1)*(2)" is unchanged because its first '(' closes at index 2.
            if (str.Length > 0 && str[0] == '(' && str[str.Length - 1] == ')')
            {
                int st = 0;
                for (int i = 0; i < str.Length; ++i)
                {
                    if (str[i] == '(')
                        st++;
                    if (str[i] == ')')
                    {
                        st--;
                        if (st == 0)
                        {
                            sw = i == str.Length - 1;
                            break;
                        }
                    }

                }
            }
            if (sw)
                return str.Substring(1, str.Length - 2);
            return str;
        }

        private Expression putNode(string str)
        {
            Action<Func<char, bool>> split;

            str = cleanEndKakko(str);

            var op = "";
            var head = "";
            var tail = "";
            // Keeps the last operator at depth zero that keyop accepts and that does not follow
            // another operator, so a sign after an operator stays with its operand; "8-3-2" splits
            // into head "8-3" and tail "2", giving (8-3)-2 = 3.
            split = (keyop) =>
            {
                var stack = 0;
                var pos = -1;
                for (int i = 0; i < str.Length; ++i)
                {
                    stack += str[i] == '(' ? 1 : str[i] == ')' ? -1 : 0;
                    if (stack == 0 && keyop(str[i]) && (i == 0 || !"+-*/%".Contains(str[i - 1])))
                        pos = i;
                }
                head = pos < 0 ? str : str.Substring(0, pos);
                if (pos >= 0)
                {
                    op = op + str[pos];
                }
                if (pos >= 0 && pos + 1 < str.Length)
                {
                    tail = str.Substring(pos + 1);
                }
            };
            split((ch) => ch == '+' || ch == '-');

            switch (op)
            {
                case "+":
                    // An operator at index 0 leaves head empty, so a leading + is dropped and a
                    // leading - becomes Negate, as in "-3".
                    if (head != "")
                    {
                        return Expression.Add(putNode(head), putNode(tail));
                    }
                    return putNode(tail);
                case "-":
                    if (head != "")
                    {
                        return Expression.Subtract(putNode(head), putNode(tail));
                    }
                    else
                    {
                        return Expression.Negate(putNode(tail));
                    }
                case "":
                    // Reached only when there is no top-level + or -, so op is still empty before
                    // this split; "2*-3" lands here because its '-' follows '*', giving
                    // Multiply(2, Negate(3)).
                    split(ch => ch == '*' || ch == '/' || ch == '%');
                    if (op != "")
                    {
                        var l = putNode(head);
                        var r = putNode(tail);
                        switch (op)
                        {
                            case "*":
                                return Expression.Multiply(l, r);
                            case "/":
                                return Expression.Divide(l, r);
                            case "%":
                                return Expression.Modulo(l, r);
                        }
                    }
                    break;

            }


            // Leaf text containing x or X goes through ResouceStringConverter.ToNumber<int>, and
            // the result is widened to double.
            if (head.Contains('x') || head.Contains('X'))
                return Expression.Constant((double)(ResouceStringConverter.ToNumber<int>(head)));

            var value = (double)0;
            // Text that fails to parse, including an empty operand, becomes the constant 0.
            double.TryParse(head, out value);
            return Expression.Constant(value);
        }

		/// <summary>
		/// 四則演算文字列コンストラクタ
		/// </summary>
		/// <param name="str">四則演算文字列</param>
		public CalculateFormula(string str)
		{
			if(str != null)
			{
				str = StaticUtil.SpaceCut(str);
                this.node = putNode(str);
			}
		}

		/// <summary>
		/// 計算結果取得
		/// </summary>
		public double GetValue()
		{
			try
            {
                // The tree is compiled again on every call, and any exception is logged and
                // returned as 0.
                return node != null ? Expression.Lambda<Func<double>>(node).Compile().Invoke() : 0;
			}
			catch(Exception ex)
            {
                Logger.Error("", ex);
				return 0;
			}
		}
	}
}
