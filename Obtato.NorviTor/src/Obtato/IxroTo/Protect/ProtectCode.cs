/*
 * Holds a 256-byte key and compares input arrays with it byte by byte. IsMatch returns false on
 * any difference in length or any mismatched byte.
 */
namespace Obtato.IxroTo.Protect
{
    static class ProtectCode
    {
        // Placeholder: supply the real 256-byte key here.
        private static byte[] key = new byte[256];

        public static byte[] Key
        {
            get
            {
                return key;
            }
        }

        public static bool IsMatch(byte[] input)
        {
            if (key.Length != input.Length) return false;
            for (int i = 0; i < key.Length; i++)
			{
                if (key[i] != input[i]) { return false; };
			}
            return true;

        }
    }
}
