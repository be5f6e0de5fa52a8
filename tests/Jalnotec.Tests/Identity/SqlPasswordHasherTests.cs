/*
 * Checks SqlPasswordHasher on two stored forms. One is a membership-style SHA-1 hash built by the
 * test, which must verify but ask for a rehash; the other is the hasher's own salted output.
 */
namespace Jalnotec.Tests.Identity
{
    using System;
    using System.Security.Cryptography;
    using System.Text;
    using Jalnotec.IdentityServer.AspNetIdentity;
    using Microsoft.AspNet.Identity;
    using Xunit;

    public class SqlPasswordHasherTests
    {
        private readonly SqlPasswordHasher hasher = new SqlPasswordHasher();

        [Fact]
        public void MembershipHash_MatchesItsPasswordOnly_AndAsksForARehash()
        {
            // The older membership form "hash|format|salt": SHA-1 of the salt and the UTF-16 password.
            var salt = Convert.ToBase64String(Encoding.ASCII.GetBytes("sixteen byte sal"));
            // The salt goes first, then the password's UTF-16 bytes. With the 16-byte salt and the
            // 16 bytes of "Secret#1", the hashed buffer is 32 bytes.
            byte[] hash;
            using (var sha1 = SHA1.Create())
            {
                var bytes = Encoding.Unicode.GetBytes("Secret#1");
                var salted = new byte[16 + bytes.Length];
                Buffer.BlockCopy(Convert.FromBase64String(salt), 0, salted, 0, 16);
                Buffer.BlockCopy(bytes, 0, salted, 16, bytes.Length);
                hash = sha1.ComputeHash(salted);
            }

            // It is stored as the base64 hash, the format field and the base64 salt, separated by
            // pipes.
            var stored = Convert.ToBase64String(hash) + "|1|" + salt;

            Assert.Equal(PasswordVerificationResult.SuccessRehashNeeded, this.hasher.VerifyHashedPassword(stored, "Secret#1"));
            // Matching is case-sensitive, and a null password fails instead of throwing.
            Assert.Equal(PasswordVerificationResult.Failed, this.hasher.VerifyHashedPassword(stored, "secret#1"));
            Assert.Equal(PasswordVerificationResult.Failed, this.hasher.VerifyHashedPassword(stored, null));
        }

        [Fact]
        public void CurrentHash_IsSaltedAndMatchesItsPasswordOnly()
        {
            var stored = this.hasher.HashPassword("Secret#1");

            // Hashing the same password twice gives different strings, which shows a fresh salt
            // each time.
            Assert.NotEqual(stored, this.hasher.HashPassword("Secret#1"));
            Assert.Equal(PasswordVerificationResult.Success, this.hasher.VerifyHashedPassword(stored, "Secret#1"));
            Assert.Equal(PasswordVerificationResult.Failed, this.hasher.VerifyHashedPassword(stored, "Secret#2"));
            // A null stored hash fails rather than throwing.
            Assert.Equal(PasswordVerificationResult.Failed, this.hasher.VerifyHashedPassword(null, "Secret#1"));
        }
    }
}
