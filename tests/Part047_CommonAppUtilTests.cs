using System;
using Obtato.CommonApp.Util;
using Xunit;
using Result = Obtato.CommonApp.Util.MyNumberCheckTool.MyNumberCheckResult;

namespace Obtato.Tests
{
    public class Part047_CommonAppUtilTests
    {
        [Theory]
        [InlineData("123456789018")]
        [InlineData("200000000000")] // remainder 1: check digit 0
        [InlineData("000000000000")] // remainder 0: check digit 0
        public void MyNumberWithRightCheckDigitIsValid(string number)
        {
            Assert.Equal(Result.MNCR_Valid, MyNumberCheckTool.CheckPersonalNumber(number));
        }

        [Fact]
        public void MyNumberWithWrongCheckDigitIsRejected()
        {
            Assert.Equal(Result.MNCR_CDNotMatch, MyNumberCheckTool.CheckPersonalNumber("123456789017"));
        }

        [Fact]
        public void EncryptGivesOneBlockOfTheEmbeddedPublicKey()
        {
            var cipher = Convert.FromBase64String(new ObtatoPublicKeyCrypt().Encrypt("password"));

            Assert.Equal(128, cipher.Length);
        }
    }
}
