/*
 * Defines a generic sequence of values and the names that identify Microsoft's XPS Document
 * Writer. Range<T> either wraps a given list of values or yields every value from min to max
 * inclusive, in steps of one. Its addition and comparison are compiled from expression trees, so
 * it works for any T that has those operators. XpsDriverInfo lists the driver and port names, and
 * FileDialogableXpsDocumentWriter uses the driver names to leave XPS printers out of its writer
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Obtato.CommonApp.Print.OutputDevice
{
    public class Range<T> : System.Collections.Generic.IEnumerable<T>
    {
        private System.Collections.Generic.IEnumerable<T> _internalValuse;

        /// <summary>
        /// Parameters shared by the compiled add and less-than delegates. If T has no + or &lt;
        /// operator, building these throws when the type is first used.
        /// </summary>
        private static readonly System.Linq.Expressions.ParameterExpression _x = System.Linq.Expressions.Expression.Parameter(typeof(T), "x");

        private static readonly System.Linq.Expressions.ParameterExpression _y = System.Linq.Expressions.Expression.Parameter(typeof(T), "y");

        private static readonly System.Func<T, T, T> _add = new System.Func<T, T, T>(System.Linq.Expressions.Expression.Lambda<System.Func<T, T, T>>(System.Linq.Expressions.Expression.Add(Range<T>._x, Range<T>._y), new System.Linq.Expressions.ParameterExpression[] { Range<T>._x, Range<T>._y }).Compile());

        private static readonly System.Func<T, T, bool> _lessThan = new System.Func<T, T, bool>(System.Linq.Expressions.Expression.Lambda<System.Func<T, T, bool>>(System.Linq.Expressions.Expression.LessThan(Range<T>._x, Range<T>._y), new System.Linq.Expressions.ParameterExpression[] { Range<T>._x, Range<T>._y }).Compile());

        /// <summary>
        /// Yields exactly the given values in order; with no arguments the range is empty.
        /// </summary>
        public Range(params T[] valuse)
        {
            this._internalValuse = valuse;
        }

        public Range(T min, T max)
        {
            // RangeInternal is an iterator, so nothing is computed here, and bad arguments throw
            // only when the range is first enumerated.
            this._internalValuse = this.RangeInternal(min, max);
        }

        private System.Collections.Generic.IEnumerable<T> RangeInternal(T min, T max)
        {
            T local;
            try
            {
                // The step is min divided by itself, checked to be positive (step < step + step).
                // If min gives no usable step, for example int 0 throws DivideByZeroException, max
                // is tried the same way. If both fail, an ArgumentException wraps the error, so
                // Range<int>(0, 0) fails.
                local =
                    System.Linq.Expressions.Expression.Lambda<Func<T>>(
                        Expression.Divide(Expression.Constant(min), Expression.Constant(min))).Compile()();
                if (!_lessThan(local, _add(local, local)))
                {
                    throw new System.DivideByZeroException();
                }
            }
            catch
            {
                try
                {
                    local =
                        System.Linq.Expressions.Expression.Lambda<Func<T>>(
                            Expression.Divide(Expression.Constant(max), Expression.Constant(max))).Compile()();
                    if (!_lessThan(local, _add(local, local)))
                    {
                        throw new System.DivideByZeroException();
                    }
                }
                catch (System.Exception exception)
                {
                    throw new System.ArgumentException("", exception);
                }
            }
            // Bounds may be given in either order; they are swapped so that min is the lower one.
            if (_lessThan(max, min))
            {
                T temp = min;
                min = max;
                max = temp;
            }
            // Adding one step to max makes the upper bound inclusive: Range<int>(3, 1) becomes min
            // 1 and max 4, and yields 1, 2, 3.
            max = _add(max, local);
            for (T current = min; _lessThan(current, max); current = _add(current, local))
            {
                yield return current;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((System.Collections.Generic.IEnumerable<T>)this).GetEnumerator();
        }

        System.Collections.Generic.IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
        {
            return _internalValuse.GetEnumerator();
        }
    }
}

namespace Obtato.CommonApp.Print.OutputDevice
{
    public static class XpsDriverInfo
    {
        /// <summary>
        /// Known XPS Document Writer driver names, including the v4 driver; IsXpsDriver compares
        /// printer driver names against these.
        /// </summary>
        public static readonly string[] XpsDriverNames = new string[] { "Microsoft XPS Document Writer", "Microsoft XPS Document Writer v4"};

        public static readonly string[] XpsPortNames = new string[] { "XPSPort:", "PORTPROMPT:" };
    }

}
