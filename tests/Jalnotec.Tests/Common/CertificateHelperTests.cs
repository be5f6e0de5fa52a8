/*
 * Tests signing and verifying data with the certificate the helper loads from App_Data. The
 * constructor runs before every test, because xUnit builds a new instance for each one. When the
 * .pfx file is missing, the constructor first creates a self-signed one with openssl.
 */
namespace Jalnotec.Tests.Common
{
    using System;
    using System.IO;
    using Jalnotec.Common.Helpers;
    using Xunit;

    public class CertificateHelperTests
    {
        public CertificateHelperTests()
        {
            // The helper reads App_Data/insiteidentity.pfx, as the NordeFen tool leaves it.
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "insiteidentity.pfx");
            // The existence check means the certificate is created once per output folder and
            // reused by later tests and runs.
            if (!File.Exists(path))
            {
                // Made with openssl the way the tool does; the PKCS#12 ciphers are ones Mono reads.
                var folder = Path.GetDirectoryName(path);
                Directory.CreateDirectory(folder);
                var key = Path.Combine(folder, "test.key");
                var crt = Path.Combine(folder, "test.crt");
                // Writes a self-signed RSA-2048 certificate valid for two days and its private
                // key, left unencrypted by -nodes, to two files beside the target. The subject CN
                // matches the file name.
                new SystemHelper().ExecuteApplication("openssl", $"req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=insiteidentity -keyout \"{key}\" -out \"{crt}\"");
                // Bundles the key and certificate into the PKCS#12 file the helper reads.
                new SystemHelper().ExecuteApplication("openssl", $"pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -in \"{crt}\" -inkey \"{key}\" -out \"{path}\" -password pass:tests-only-password");
            }
        }

        [Fact]
        public void Signature_MatchesItsOwnDataOnly_UntilItExpires()
        {
            // The lifetime is given at signing, which makes expiry testable: a negative lifetime,
            // as below, gives a signature that has already expired.
            var signature = CertificateHelper.SignData("Live", TimeSpan.FromHours(8));

            Assert.True(CertificateHelper.VerifyData("Live", signature));
            // A signature made for one value doesn't verify another. Expiry, garbage text and an
            // altered signature all give the same Mismatch result rather than an exception.
            Assert.Equal(VerifyDataResult.Mismatch, CertificateHelper.VerifyDataExtended("Preview", signature, false, "CurrentContentMode"));
            Assert.Equal(VerifyDataResult.Mismatch, CertificateHelper.VerifyDataExtended("Live", CertificateHelper.SignData("Live", TimeSpan.FromSeconds(-1))));
            Assert.Equal(VerifyDataResult.Mismatch, CertificateHelper.VerifyDataExtended("Live", "not a signature"));
            // One extra leading character makes a valid signature fail, so the check covers the
            // whole text.
            Assert.Equal(VerifyDataResult.Mismatch, CertificateHelper.VerifyDataExtended("Live", "1" + signature));
        }
    }
}
