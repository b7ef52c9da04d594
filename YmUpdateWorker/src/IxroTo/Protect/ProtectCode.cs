/*
 * Holds a fixed 32-byte code exposed through Key and compares byte arrays against it. The
 * background downloader passes Key to NotifyDownloaded.ExecuteService each time it reports a
 * downloaded module.
 */
namespace Obtato.IxroTo.Protect
{
    /// <summary>
    /// 保護コードを定義するクラスです。
    /// </summary>
    internal static class ProtectCode
    {
        /// <summary>
        /// 保護コード
        /// </summary>
        public static byte[] Key
        {
            get { return key; }
        }
        /// <summary>
        /// 保護コード（保護コードのキー）
        /// </summary>
        private static byte[] key = 
        {
            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
            0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
        };

        /// <summary>
        /// 指定したコードを比較します。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool IsMatch(byte[] input)
        {
            // Arrays of different length never match. This check also keeps the loop below from
            // indexing past the end of input.
            if (key.Length != input.Length)
            {
                return false;
            }

            // Compares byte by byte and stops at the first difference. For example, an input that
            // agrees in the first five bytes but not the sixth returns false at i = 5.
            for (int i = 0; i < key.Length; i++)
            {
                if (key[i] != input[i])
                {
                    return false;
                }
            }

            // Reached only when the lengths are equal and every byte matched.
            return true;
        }

    }
}
