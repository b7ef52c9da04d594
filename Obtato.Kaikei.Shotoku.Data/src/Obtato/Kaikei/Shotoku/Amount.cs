using System;

namespace Obtato.Kaikei.Shotoku
{
    /// <summary>
    /// 金額: a form amount that may be blank (null). In arithmetic and comparisons a blank amount
    /// counts as 0; only two blanks added, subtracted or multiplied give a blank.
    /// </summary>
    public struct Amount : IEquatable<Amount>, IComparable<Amount>
    {
        private decimal? value;

        public Amount(decimal? value)
        {
            this.value = value;
        }

        public decimal? Value
        {
            get { return this.value; }
        }

        private decimal OrZero
        {
            get { return this.value ?? 0m; }
        }

        private static Amount Combine(Amount a, Amount b, Func<decimal, decimal, decimal> op)
        {
            if (!a.value.HasValue && !b.value.HasValue)
            {
                return new Amount(null);
            }
            return new Amount(op(a.OrZero, b.OrZero));
        }

        public static implicit operator Amount(decimal? value)
        {
            return new Amount(value);
        }

        public static implicit operator decimal?(Amount amount)
        {
            return amount.value;
        }

        /// <summary>A blank amount gives 0 (e.g. a limit worked out from a figure not entered).</summary>
        public static explicit operator decimal(Amount amount)
        {
            return amount.OrZero;
        }

        public static Amount operator +(Amount a, Amount b)
        {
            return Combine(a, b, (x, y) => x + y);
        }

        public static Amount operator -(Amount a, Amount b)
        {
            return Combine(a, b, (x, y) => x - y);
        }

        public static Amount operator *(Amount a, Amount b)
        {
            return Combine(a, b, (x, y) => x * y);
        }

        public static Amount operator /(Amount a, Amount b)
        {
            return Combine(a, b, (x, y) => x / y);
        }

        public static bool operator ==(Amount a, Amount b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(Amount a, Amount b)
        {
            return !a.Equals(b);
        }

        public static bool operator <(Amount a, Amount b)
        {
            return a.CompareTo(b) < 0;
        }

        public static bool operator >(Amount a, Amount b)
        {
            return a.CompareTo(b) > 0;
        }

        public static bool operator <=(Amount a, Amount b)
        {
            return a.CompareTo(b) <= 0;
        }

        public static bool operator >=(Amount a, Amount b)
        {
            return a.CompareTo(b) >= 0;
        }

        public int CompareTo(Amount other)
        {
            return this.OrZero.CompareTo(other.OrZero);
        }

        public bool Equals(Amount other)
        {
            return this.OrZero == other.OrZero;
        }

        public override bool Equals(object obj)
        {
            return obj is Amount && Equals((Amount)obj);
        }

        public override int GetHashCode()
        {
            return this.OrZero.GetHashCode();
        }

        public override string ToString()
        {
            return this.value.HasValue ? this.value.Value.ToString() : string.Empty;
        }

        // The figures the income-tax models (part 068) read and the adjustments they make in
        // place. Each adjustment leaves a blank amount blank and returns the adjusted amount.

        public bool HasValue
        {
            get { return this.value.HasValue; }
        }

        /// <summary>計算に使う値: a blank amount counts as 0.</summary>
        public decimal CalcValue
        {
            get { return this.OrZero; }
        }

        public bool IsMinus
        {
            get { return this.value < 0; }
        }

        public bool IsPlus
        {
            get { return this.value > 0; }
        }

        public bool IsZero
        {
            get { return this.OrZero == 0; }
        }

        public Amount SetZeroIfMinus()
        {
            if (this.value < 0)
            {
                this.value = 0;
            }
            return this;
        }

        public Amount SetZeroIfPlus()
        {
            if (this.value > 0)
            {
                this.value = 0;
            }
            return this;
        }

        /// <summary>上限: an amount over the limit becomes the limit.</summary>
        public Amount LimitUpper(decimal limit)
        {
            if (this.value > limit)
            {
                this.value = limit;
            }
            return this;
        }

        /// <summary>1円未満切捨て</summary>
        public Amount RoundDown()
        {
            return this.RoundDown(1m);
        }

        /// <summary>1円未満切上げ</summary>
        public Amount RoundUp()
        {
            if (this.value.HasValue)
            {
                this.value = Math.Ceiling(this.value.Value);
            }
            return this;
        }

        /// <summary>100円未満切捨て</summary>
        public Amount RoundDown100()
        {
            return this.RoundDown(100m);
        }

        /// <summary>1,000円未満切捨て</summary>
        public Amount RoundDown1000()
        {
            return this.RoundDown(1000m);
        }

        private Amount RoundDown(decimal unit)
        {
            if (this.value.HasValue)
            {
                this.value = Math.Truncate(this.value.Value / unit) * unit;
            }
            return this;
        }
    }

    /// <summary>
    /// 二つの値の組
    /// </summary>
    public class Pair<TFirst, TSecond>
    {
        public Pair()
        {
        }

        public Pair(TFirst first, TSecond second)
        {
            this.First = first;
            this.Second = second;
        }

        public TFirst First { get; set; }

        public TSecond Second { get; set; }
    }
}
