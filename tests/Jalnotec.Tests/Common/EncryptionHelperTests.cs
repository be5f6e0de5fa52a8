/*
 * Checks the two encryption pairs: EncryptAes with DecryptAes, and Encrypt with Decrypt. Encrypt
 * produces URL-safe tokens, and Decrypt refuses tokens that have been altered.
 */
namespace Jalnotec.Tests.Common
{
    using System.Security.Cryptography;
    using Jalnotec.Common.Helpers;
    using Xunit;

    public class EncryptionHelperTests
    {
        [Fact]
        public void EncryptAes_RoundTrips_WithAFreshIvEachTime()
        {
            var first = EncryptionHelper.EncryptAes("p@ss wörd");

            // Encrypting the same text twice gives different output because of the new IV, yet the
            // first result still decrypts.
            Assert.NotEqual(first, EncryptionHelper.EncryptAes("p@ss wörd"));
            Assert.Equal("p@ss wörd", EncryptionHelper.DecryptAes(first));
        }

        [Fact]
        public void Encrypt_GivesUrlSafeText_ThatDecrypts()
        {
            var token = EncryptionHelper.Encrypt("ThemeVersionId=1&ResourceIds=a,b&Now=2026-01-01T00:00:00.0000000Z");

            Assert.DoesNotContain("+", token);
            Assert.DoesNotContain("/", token);
            Assert.DoesNotContain("=", token);
            Assert.Equal("ThemeVersionId=1&ResourceIds=a,b&Now=2026-01-01T00:00:00.0000000Z", EncryptionHelper.Decrypt(token));
        }

        [Fact]
        public void Decrypt_RefusesTamperedText()
        {
            var token = EncryptionHelper.Encrypt("purpose_user_1");
            // Changes only the first character, to A, or to B if it already was A, so the token
            // always differs.
            var tampered = (token[0] == 'A' ? "B" : "A") + token.Substring(1);

            // Decrypt throws rather than returning altered text.
            Assert.Throws<CryptographicException>(() => EncryptionHelper.Decrypt(tampered));
        }
    }
}
