/*
 * Classifies an identifier string as empty, a T-prefixed number or a plain 13-digit number, and
 * validates it. Check picks the path from the first character alone. Both paths test length before
 * characters, and only the plain path then runs the check-digit arithmetic in HojinCheckDigits,
 * which relies on those earlier tests to parse safely. The first failing test decides the single
 * Result returned.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    public class TorokuHojinNumberCheckTool
    {
        /// <summary>
        /// Digit count for both kinds, so a T-prefixed number is 14 characters in total because the
        /// prefix is not counted.
        /// </summary>
        public const int NumberMaxLength = 13;

        public enum Result
        {
            Empty,
            TorokuValid,
            HojinValid,
            TorokuLackOfDigits,
            TorokuInvalidCharactor,
            HojinLackOfDigits,
            HojinInvalidCharactor,
            HojinCDNotMatch,
        }

        public static Result Check(string number)
        {
            if (string.IsNullOrEmpty(number))
            {
                return Result.Empty;
            }

            if (IsTorokuNumber(number))
            {
                return TorokuNumberCheck(number);
            }
            else
            {
                return HojinNumberCheck(number);
            }
        }
        
        private static Result TorokuNumberCheck(string fullNumber)
        {
            // Drops the leading T. "T1234567890123" leaves 13 digits and passes, while any other
            // length, shorter or longer, returns TorokuLackOfDigits.
            string number = fullNumber.Substring(1);

            if (number.Length != NumberMaxLength)
            {
                return Result.TorokuLackOfDigits;
            }

            if (!IsNumber(number))
            {
                return Result.TorokuInvalidCharactor;
            }

            return Result.TorokuValid;
        }

        private static Result HojinNumberCheck(string number)
        {
            if (number.Length != NumberMaxLength)
            {
                return Result.HojinLackOfDigits;
            }

            if (!IsNumber(number))
            {
                return Result.HojinInvalidCharactor;
            }

            if (!HojinCheckDigits(number))
            {
                return Result.HojinCDNotMatch;
            }

            return Result.HojinValid;
        }

        /// <summary>
        /// The first digit is the check digit, and the other 12 are weighted from the right: the
        /// rightmost and every second digit leftwards count once, the rest twice. The weighted sum
        /// mod 9, taken from 9, must equal the check digit. For "8000000000001", sumOfOdd is 1,
        /// sumOfEven is 0 and x is 1, so 9 - 1 = 8 matches. Since x lies in 0..8, a check digit of
        /// 0 never matches.
        /// </summary>
        private static bool HojinCheckDigits(string number)
        {
            // HojinNumberCheck has already ensured 13 ASCII digits, so Int32.Parse below cannot
            // fail on that path.
            if (number == null || number.Length != NumberMaxLength)
            {
                throw new System.ArgumentException();
            }

            int checkDigit = -1;
            int[] numbers = new int[NumberMaxLength - 1];

            for (int i = 0; i < NumberMaxLength; i++)
            {
                if (i == 0)
                {
                    checkDigit = Int32.Parse(number.Substring(i, 1));
                }
                else
                {
                    numbers[i - 1] = Int32.Parse(number.Substring(i, 1));
                }
            }

            int sumOfEven = 0;
            int sumOfOdd = 0;
            for (int i = 0; i < numbers.Length; i++)
            {
                if ((i + 1) % 2 == 1)
                {
                    // Reads from the end, so i = 0 is the rightmost digit and even i are the
                    // once-weighted positions.
                    sumOfOdd += numbers[numbers.Length - i - 1];
                }
                else
                {
                    sumOfEven += numbers[numbers.Length - i - 1];
                }
            }

            int x = (sumOfEven * 2 + sumOfOdd) % 9;

            return 9 - x == checkDigit;
        }

        public static bool IsTorokuNumber(string number)
        {
            // Only an uppercase T counts; a lowercase t sends the input down the plain 13-digit
            // path.
            return !string.IsNullOrEmpty(number) ? number.Substring(0, 1) == "T" : false;
        }

        private static bool IsNumber(string number)
        {
            if (number == null)
            {
                return false;
            }

            // Accepts only ASCII 0–9, so full-width digits fail; an empty string would return
            // true, but callers test length first.
            foreach (char c in number)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }

            return true;
        }
    }
}
