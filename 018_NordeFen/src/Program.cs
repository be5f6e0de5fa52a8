/*
 * Builds a self-signed certificate and packs it into a password-protected PFX file in the working
 * directory. It does this by running a bundled OpenSSL executable twice through cmd.exe via
 * SystemHelper.ExecuteApplication: the key and certificate from the first run feed the export in
 * the second. All three intermediate files live in temp paths that are removed in the finally
 * block. The password file is written beside the PFX only when the export produced a non-empty
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NordeFen {
    class Program {
        static void Main(string[] args) {
            string pfxFilePath = Path.Combine(Directory.GetCurrentDirectory(), "insiteidentity.pfx");
            CreatePfxFile(pfxFilePath);
        }

        public static void CreatePfxFile(string outputPath) {
            const string folder = "OpenSSL";
            // GetTempFileName creates each file empty, so a temp PFX still at zero bytes
            // afterwards means the export wrote nothing.
            string tempKey = Path.GetTempFileName();
            string tempCrt = Path.GetTempFileName();
            string tempPfx = Path.GetTempFileName();
            string passwordTextPath = Path.Combine(Path.GetDirectoryName(outputPath), "JalnotecIdentityPassword.txt");
            // Removing the dashes leaves 32 hex digits, which need no quoting inside the pass:
            // argument below.
            string password = Guid.NewGuid().ToString().Replace("-", "");

            try
            {
                string openSslFolderPath = Path.Combine(Directory.GetCurrentDirectory(), folder);
                IList<KeyValuePair<string, string>> environmentVariables = new List<KeyValuePair<string, string>>()
                {
                    new KeyValuePair<string, string>("OPENSSL_CONF", openSslFolderPath + "\\bin\\openssl.cfg")
                };
                // After /c the whole command is wrapped in an extra pair of quotes so cmd keeps
                // the quotes around the exe path and file paths. Because of -nodes the key is
                // unencrypted, so the pkcs12 step can read it without a prompt.
                SystemHelper.ExecuteApplication("cmd.exe", "/c \"\"" + openSslFolderPath + "\\bin\\openssl.exe\" req -new -newkey rsa:4096 -days 3650 -nodes -x509 -subj \"/C=US/ST=MN/L=Minneapolis/O=Online/CN=insiteidentity\" -keyout \"" + tempKey + "\" -out \"" + tempCrt + "\"\"", environmentVariables);
                SystemHelper.ExecuteApplication("cmd.exe", "/c \"\"" + openSslFolderPath + "\\bin\\openssl.exe\" pkcs12 -export -in \"" + tempCrt + "\" -inkey \"" + tempKey + "\" -out \"" + tempPfx + "\" -password pass:" + password + "\"", environmentVariables);
                FileInfo tempInfo = new FileInfo(tempPfx);
                // Because the temp file existed before export, length is the only success signal
                // checked here; exit codes are not inspected.
                if (tempInfo.Length > 0)
                {
                    Console.WriteLine("\n\n\nCopying " + tempPfx + " to " + outputPath + ".");
                    File.Copy(tempPfx, outputPath, true);
                    File.WriteAllText(passwordTextPath, password);
                    Console.WriteLine("\n\n\nSuccessfully generated Identity PFX file. Follow the instructions below to install the file.");
                    Console.WriteLine("1. Copy the insiteidentity.pfx file in the current directory to your {Web Project Folder}/App_Data directory.");
                    Console.WriteLine("2. Copy the password in JalnotecIdentityPassword.txt into the IdentityServerCertificatePassword node of the {Web Project Folder}/config/AppSettings.config file.");
                    Console.ReadLine();
                }
                else
                {
                    Console.Error.WriteLine("\n\n\nUnexpected error occurred, unable to generate PFX file.");
                    Console.ReadLine();
                }
            }
            finally
            {
                // These run even if copying or writing throws; File.Delete does not throw for a
                // path that no longer exists.
                File.Delete(tempKey);
                File.Delete(tempCrt);
                File.Delete(tempPfx);
            }
        }
    }
}
