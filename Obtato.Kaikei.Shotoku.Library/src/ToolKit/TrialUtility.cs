/*
 * Holds the masking settings and a helper that appends mask characters to a string. Null or empty
 * input gives an empty string.
 */
namespace Obtato.Kaikei.Shotoku.Library.ToolKit
{
    public class TrialUtility
    {
        #region Constants (2) 

        public const int MaskDigits = 0;
        public const char MaskMark = '*';

        #endregion Constants 
        
        #region Methods (1) 

        // Public Methods (1) 

        public static string ConvertMaskString(string source)
        {
            if (string.IsNullOrEmpty(source) == true)
            {
                return string.Empty;
            }

            var baseLength = source.Length;
            // With MaskDigits at 0, only an empty string could meet this test, and empty input has
            // already returned above.
            if (baseLength <= MaskDigits)
            {
                return string.Empty.PadLeft(source.Length, MaskMark);
            }
            else
            {
                // A non-empty source comes back whole, followed by MaskDigits copies of MaskMark;
                // at 0 that is none, so "1234" returns "1234".
                return source.Substring(0, source.Length) + string.Empty.PadLeft(MaskDigits, MaskMark);
            }
        }

        #endregion Methods 
    }
}
