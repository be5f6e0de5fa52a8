namespace Jalnotec.Common.Helpers
{
	using System;
	using System.Configuration;
	using System.IO;
	using System.Security.Cryptography;
	using System.Security.Cryptography.X509Certificates;
	using System.Text;

	using Jalnotec.Common.Logging;

	/// <summary>
	/// The site's identity certificate, App_Data/insiteidentity.pfx opened with the
	/// IdentityServerCertificatePassword app setting (the NordeFen tool makes both). It signs the
	/// tokens and the values the site keeps in cookies. A signature is "expiry ticks.RSA-SHA256
	/// signature" over the data and the expiry, so it lapses after the time it was made for.
	/// </summary>
	public static class CertificateHelper
	{
		/// <summary>
		/// Read once, when the helper is first used.
		/// </summary>
		private static readonly string CertificatePassword = ConfigurationManager.AppSettings["IdentityServerCertificatePassword"];

		private static X509Certificate2 certificate;

		/// <summary>
		/// Loaded on first use and kept; a failed load is tried again on the next call.
		/// </summary>
		public static X509Certificate2 GetCertificate()
		{
			return certificate ?? (certificate = new X509Certificate2(
				Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "insiteidentity.pfx"),
				CertificatePassword,
				X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable));
		}

		/// <summary>
		/// With throwOnError false, a certificate that can't be loaded gives null instead of an
		/// exception.
		/// </summary>
		public static string SignData(string data, TimeSpan validFor, bool throwOnError = true)
		{
			try
			{
				var expires = DateTime.UtcNow.Add(validFor).Ticks.ToString();
				using (var rsa = GetCertificate().GetRSAPrivateKey())
				{
					return expires + "." + Convert.ToBase64String(rsa.SignData(Payload(data, expires), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
				}
			}
			catch (Exception exception) when (!throwOnError)
			{
				LogHelper.ForType(typeof(CertificateHelper)).Error("Failed to sign data", exception);
				return null;
			}
		}

		public static bool VerifyData(string data, string signature, bool throwOnError = true, string source = null)
		{
			return VerifyDataExtended(data, signature, throwOnError, source) == VerifyDataResult.Match;
		}

		/// <summary>
		/// A signature that can't be read is a Mismatch. With throwOnError false, a certificate
		/// that can't be loaded gives CantVerify, logged under source (the cookie checked).
		/// </summary>
		public static VerifyDataResult VerifyDataExtended(string data, string signature, bool throwOnError = true, string source = null)
		{
			RSA rsa;
			try
			{
				rsa = GetCertificate().GetRSAPublicKey();
			}
			catch (Exception exception) when (!throwOnError)
			{
				LogHelper.ForType(typeof(CertificateHelper)).Warn("Failed to load the certificate to verify a signature", exception, source);
				return VerifyDataResult.CantVerify;
			}

			using (rsa)
			{
				var separator = signature?.IndexOf('.') ?? -1;
				if (separator <= 0 || !long.TryParse(signature.Substring(0, separator), out var expires))
				{
					return VerifyDataResult.Mismatch;
				}

				byte[] signatureBytes;
				try
				{
					signatureBytes = Convert.FromBase64String(signature.Substring(separator + 1));
				}
				catch (FormatException)
				{
					return VerifyDataResult.Mismatch;
				}

				var valid = rsa.VerifyData(Payload(data, expires.ToString()), signatureBytes, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
				return valid && expires > DateTime.UtcNow.Ticks ? VerifyDataResult.Match : VerifyDataResult.Mismatch;
			}
		}

		private static byte[] Payload(string data, string expires)
		{
			return Encoding.UTF8.GetBytes(data + "|" + expires);
		}
	}
}
