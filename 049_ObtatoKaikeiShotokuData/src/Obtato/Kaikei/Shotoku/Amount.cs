using System;

namespace Obtato.Kaikei.Shotoku
{
    /// <summary>
    /// 金額: a form amount that may be blank (null). In arithmetic and comparisons a blank amount
    /// counts as 0; only two blanks added, subtracted or multiplied give a blank.
    /// </summary>
    public struct Amount : IEquatable<Amount>, IComparable<Amount>
    {
        private readonly decimal? value;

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
