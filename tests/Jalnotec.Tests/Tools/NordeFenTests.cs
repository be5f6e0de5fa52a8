/*
 * Runs the NordeFen tool's CreatePfxFile in-process against executables from the repository's
 * stubs folder, then checks the PFX it writes or the error it prints. RunTool changes the
 * process-wide PATH, current directory, console input and console error only for the call, and
 * restores each in finally. Each test deletes the folders it made.
 */
namespace Jalnotec.Tests.Tools
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using NordeFen;
    using Xunit;

    public class NordeFenTests
    {
        [Fact]
        public void CreatePfxFile_MakesACertificateThatLoadsWithThePasswordFile()
        {
            // The stubs folder becomes the current folder, where the tool looks for
            // OpenSSL\bin\openssl.exe.
            var folder = RunTool(FindStubs());

            var password = File.ReadAllText(Path.Combine(folder, "JalnotecIdentityPassword.txt"));
            // Opened as the site's CertificateHelper opens it, and signing with its key.
            var certificate = new X509Certificate2(Path.Combine(folder, "insiteidentity.pfx"), password, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);
            Assert.Equal("insiteidentity", certificate.GetNameInfo(X509NameType.SimpleName, false));
            // Signing with the private key and verifying with the public key shows that the
            // password opens a PFX holding a matching key pair, not just a certificate.
            using (var rsa = certificate.GetRSAPrivateKey())
            {
                var data = Encoding.UTF8.GetBytes("Live");
                Assert.True(certificate.GetRSAPublicKey().VerifyData(data, rsa.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            }

            Directory.Delete(folder, true);
        }

        [Fact]
        public void CreatePfxFile_WhenOpenSslFails_MakesNoFileAndSaysSo()
        {
            // A current folder without OpenSSL\bin\openssl.exe.
            var empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // RunTool routes the tool's console error output into this writer, so the message can
            // be checked.
            var error = new StringWriter();

            var folder = RunTool(empty, error);

            // The output folder RunTool created stays empty, so a failed run leaves no partial PFX
            // behind.
            Assert.Empty(Directory.GetFiles(folder));
            Assert.Contains("unable to generate PFX file", error.ToString());
            Directory.Delete(folder);
            Directory.Delete(empty);
        }

        /// <summary>
        /// Runs the tool as the README command does: cmd.exe stand-in on the PATH, the given folder
        /// current, no input for its closing prompt. Gives the new folder it wrote to.
        /// </summary>
        private static string RunTool(string currentFolder, TextWriter error = null)
        {
            // Every run writes into a new, uniquely named temp folder, which it returns and the
            // caller deletes.
            var output = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var path = Environment.GetEnvironmentVariable("PATH");
            var folder = Directory.GetCurrentDirectory();
            var input = Console.In;
            var errorOutput = Console.Error;
            try
            {
                // The stubs' cmd folder goes ahead of the existing PATH, so it is searched before
                // any other cmd.
                Environment.SetEnvironmentVariable("PATH", Path.Combine(FindStubs(), "cmd") + Path.PathSeparator + path);
                Directory.SetCurrentDirectory(currentFolder);
                // TextReader.Null makes the closing prompt read end of input at once instead of
                // waiting on the console.
                Console.SetIn(TextReader.Null);
                Console.SetError(error ?? errorOutput);
                Program.CreatePfxFile(Path.Combine(output, "insiteidentity.pfx"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.SetCurrentDirectory(folder);
                Console.SetIn(input);
                Console.SetError(errorOutput);
            }

            return output;
        }

        /// <summary>
        /// The repository's stubs folder, which holds OpenSSL\bin\openssl.exe as the tool wants it
        /// under its current folder.
        /// </summary>
        private static string FindStubs()
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test's base directory to the first ancestor that holds
            // stubs\OpenSSL; if none does, Parent becomes null at the root and the next check
            // throws.
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs", "OpenSSL")))
            {
                folder = folder.Parent;
            }

            return Path.Combine(folder.FullName, "stubs");
        }
    }
}
