using System.Linq;
using System.Text;
using Obtato.Kyuyo.Util.Managed.Cryptography;
using Xunit;

namespace Obtato.Tests
{
    public class Part017_CryptographyTests
    {
        private static readonly byte[] IV = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();

        [Fact]
        public void DataEncryptedWithAPasswordKeyDecryptsWholeEvenPastTheInternalBuffer()
        {
            var crypto = new CryptoUtil();
            byte[] key = crypto.GenerateKeyFromMD5("payroll-password");
            // Longer than the 65535-byte read buffer, so the decrypt loop has to read more than once.
            byte[] plain = Enumerable.Range(0, 200000).Select(i => (byte)(i * 31)).ToArray();

            Assert.True(crypto.Encrypt(out byte[] cipher, plain, key, IV));
            Assert.NotEqual(plain.Take(64), cipher.Take(64));
            Assert.True(crypto.Decrypt(out byte[] back, cipher, key, IV));

            Assert.Equal(plain, back);
        }

        [Fact]
        public void DecryptingWithAnotherKeyReportsFailure()
        {
            var crypto = new CryptoUtil();
            crypto.Encrypt(out byte[] cipher, Encoding.UTF8.GetBytes("123456789012"), crypto.GenerateKeyFromMD5("right"), IV);

            Assert.False(crypto.Decrypt(out byte[] plain, cipher, crypto.GenerateKeyFromMD5("wrong"), IV));
            Assert.Equal(new byte[1], plain);
        }

        [Fact]
        public void PasswordHashDependsOnPasswordAndSalt()
        {
            var hash = new HashUtil();
            hash.GenerateSalt(out byte[] salt);
            hash.GenerateSalt(out byte[] otherSalt);

            Assert.True(hash.GeneratePasswordHash(out byte[] first, "secret", salt));
            hash.GeneratePasswordHash(out byte[] again, "secret", salt);
            hash.GeneratePasswordHash(out byte[] otherPassword, "Secret", salt);
            hash.GeneratePasswordHash(out byte[] otherSaltHash, "secret", otherSalt);

            Assert.Equal(20, salt.Length);
            Assert.Equal(first, again);
            Assert.NotEqual(first, otherPassword);
            Assert.NotEqual(first, otherSaltHash);
        }
    }
}
