/*
 * Extends the Identity password hasher so that stored values of the form hash|format|salt are
 * verified by a legacy salted scheme, while any other value goes to the default hasher. The
 * supplied password is hashed with the stored base64 salt and compared as base64 text. A match
 * reports SuccessRehashNeeded, which makes the Identity user manager store a new hash in the
 * default format.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Jalnotec.IdentityServer.AspNetIdentity
{
    public class SqlPasswordHasher : Microsoft.AspNet.Identity.PasswordHasher
    {
        public override Microsoft.AspNet.Identity.PasswordVerificationResult VerifyHashedPassword(string hashedPassword, string providedPassword)
        {
            if (providedPassword == null)
            {
                return Microsoft.AspNet.Identity.PasswordVerificationResult.Failed;
            }

            // A null stored value yields a null array and fails; a value without exactly two pipes
            // is treated as a default-format hash.
            var passwordArray = hashedPassword?.Split('|');
            if (passwordArray == null)
            {
                return Microsoft.AspNet.Identity.PasswordVerificationResult.Failed;
            }

            if (passwordArray.Length != 3)
            {
                return base.VerifyHashedPassword(hashedPassword, providedPassword);
            }

            var hashedPass = passwordArray[0];
            // Only the first and third parts are read, and the hash below is always computed with
            // format 1.
            var salt = passwordArray[2];

            var encryptPassword = this.EncryptPassword(providedPassword, 1, salt);

            return string.Equals(encryptPassword, hashedPass, StringComparison.CurrentCultureIgnoreCase)
                       ? Microsoft.AspNet.Identity.PasswordVerificationResult.SuccessRehashNeeded
                       : Microsoft.AspNet.Identity.PasswordVerificationResult.Failed;
        }
        
        private string EncryptPassword(string pass, int passwordFormat, string salt)
        {
            // Format 0 keeps the password as clear text, so it is returned unchanged.
            if (passwordFormat == 0)
            {
                return pass;
            }

            // Password bytes are UTF-16 little-endian, and a salt that is not valid base64 makes
            // the decode throw FormatException.
            var bytes = Encoding.Unicode.GetBytes(pass);
            var saltBytes = Convert.FromBase64String(salt);

            Byte[] inArray = null;

            if (passwordFormat == 1)
            {
                var hashAlgorithm = HashAlgorithm.Create("SHA1");

                if (hashAlgorithm is KeyedHashAlgorithm)
                {
                    KeyedHashAlgorithm keyedAlgorithm = (KeyedHashAlgorithm)hashAlgorithm;
                    // A keyed algorithm uses the salt as its key, cut down or repeated to fit the
                    // key length.
                    if (keyedAlgorithm.Key.Length == saltBytes.Length)
                    {
                        keyedAlgorithm.Key = saltBytes;
                    }
                    else if (keyedAlgorithm.Key.Length < saltBytes.Length)
                    {
                        Byte[] truncatedKey = new Byte[keyedAlgorithm.Key.Length];
                        Buffer.BlockCopy(saltBytes, 0, truncatedKey, 0, truncatedKey.Length);
                        keyedAlgorithm.Key = truncatedKey;
                    }
                    else
                    {
                        Byte[] repeatedKey = new Byte[keyedAlgorithm.Key.Length];
                        // Repeats the salt until the key is full: a 64-byte key and a 20-byte salt
                        // take copies of 20, 20, 20 and 4 bytes.
                        for (var offset = 0; offset < repeatedKey.Length; offset += saltBytes.Length)
                        {
                            var count = Math.Min(saltBytes.Length, repeatedKey.Length - offset);
                            Buffer.BlockCopy(saltBytes, 0, repeatedKey, offset, count);
                        }
                        keyedAlgorithm.Key = repeatedKey;
                    }

                    inArray = keyedAlgorithm.ComputeHash(bytes);
                }
                else
                {
                    // A plain hash takes the salt followed by the password: a 16-byte salt and the
                    // password ab (4 bytes) give a 20-byte input.
                    Byte[] saltedPassword = new Byte[saltBytes.Length + bytes.Length];
                    Buffer.BlockCopy(saltBytes, 0, saltedPassword, 0, saltBytes.Length);
                    Buffer.BlockCopy(bytes, 0, saltedPassword, saltBytes.Length, bytes.Length);
                    inArray = hashAlgorithm.ComputeHash(saltedPassword);
                }
            }

            return Convert.ToBase64String(inArray);
        }
    }
}
