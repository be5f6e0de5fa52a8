namespace Jalnotec.Common.Helpers
{
	using System;
	using System.Configuration;
	using System.IO;
	using System.Linq;
	using System.Security.Cryptography;
	using System.Text;

	/// <summary>
	/// Two-way encryption under the key in the "EncryptionKey" app setting, which the site and
	/// the integration service must share. EncryptAes is for secrets kept in the database
	/// (passwords, encrypted settings); Encrypt is for values sent to the browser (cookies, links,
	/// tokens), so its text is URL-safe. Each call uses a fresh IV, and text that was tampered
	/// with fails to decrypt with a CryptographicException.
	/// </summary>
	public static class EncryptionHelper
	{
		/// <summary>
		/// Read once, when the helper is first used.
		/// </summary>
		private static readonly string Secret = ConfigurationManager.AppSettings["EncryptionKey"];

		public static string EncryptAes(string plainText)
		{
			return Convert.ToBase64String(Protect(plainText, "Aes"));
		}

		public static string DecryptAes(string cipherText)
		{
			return Unprotect(Convert.FromBase64String(cipherText), "Aes");
		}

		public static string Encrypt(string plainText)
		{
			return Convert.ToBase64String(Protect(plainText, "Web")).TrimEnd('=').Replace('+', '-').Replace('/', '_');
		}

		public static string Decrypt(string cipherText)
		{
			var base64 = cipherText.Replace('-', '+').Replace('_', '/');
			return Unprotect(Convert.FromBase64String(base64.PadRight(base64.Length + ((4 - (base64.Length % 4)) % 4), '=')), "Web");
		}

		private static byte[] Protect(string plainText, string purpose)
		{
			using (var aes = CreateAes(purpose, out var macKey))
			using (var encryptor = aes.CreateEncryptor())
			{
				var plain = Encoding.UTF8.GetBytes(plainText);
				var cipher = aes.IV.Concat(encryptor.TransformFinalBlock(plain, 0, plain.Length)).ToArray();
				using (var hmac = new HMACSHA256(macKey))
				{
					return cipher.Concat(hmac.ComputeHash(cipher)).ToArray();
				}
			}
		}

		private static string Unprotect(byte[] data, string purpose)
		{
			using (var aes = CreateAes(purpose, out var macKey))
			using (var hmac = new HMACSHA256(macKey))
			{
				var ivLength = aes.BlockSize / 8;
				var cipherLength = data.Length - (hmac.HashSize / 8);
				if (cipherLength <= ivLength || !hmac.ComputeHash(data, 0, cipherLength).SequenceEqual(data.Skip(cipherLength)))
				{
					throw new CryptographicException("The encrypted text is not valid.");
				}

				aes.IV = data.Take(ivLength).ToArray();
				using (var decryptor = aes.CreateDecryptor())
				{
					return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, ivLength, cipherLength - ivLength));
				}
			}
		}

		private static Aes CreateAes(string purpose, out byte[] macKey)
		{
			var secret = Secret;
			if (string.IsNullOrEmpty(secret))
			{
				throw new ConfigurationErrorsException("The EncryptionKey app setting is required to encrypt and decrypt values.");
			}

			using (var sha = SHA256.Create())
			{
				var aes = Aes.Create();
				aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(purpose + ":key:" + secret));
				macKey = sha.ComputeHash(Encoding.UTF8.GetBytes(purpose + ":mac:" + secret));
				return aes;
			}
		}
	}
}
