/*
 * Each storage provider goes through the same save, exists, list, read and delete round trip in
 * StoreListReadDelete. The S3 and Azure tests first launch an emulator on a loopback port chosen
 * by FreePort. Start polls that port until the emulator answers and returns a Server whose
 * disposal kills the process, so each using block bounds the emulator's life. Before the provider
 * is built, the S3 test creates its bucket over plain HTTP and the Azure test creates its
 * container with the Blob SDK.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using Azure.Storage.Blobs;
    using Jalnotec.Core.Plugins.StorageProvider;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.StorageProviders.Amazon;
    using Jalnotec.StorageProviders.Azure;
    using Moq;
    using Xunit;

    /// <summary>
    /// A file stored, listed, read and deleted through each storage provider: the local folder, S3
    /// on Python's moto server and Azure blobs on npm's azurite, both started on 127.0.0.1 (.ci/run
    /// installs them).
    /// </summary>
    public class StorageProviderTests
    {
        /// <summary>
        /// The same key goes to the BlobServiceClient that creates the container and to the
        /// provider's settings, so both reach the same emulator account.
        /// </summary>
        private const string AzuriteKey = "Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==";

        [Fact]
        public void FileSystem_StoresListsReadsAndDeletes()
        {
            var provider = new StorageProviderFileSystem();

            StoreListReadDelete(provider);
            // The local provider's public URL is the storage path under /UserFiles/, and
            // GetStoragePath turns that URL back into the same path.
            Assert.Equal("/UserFiles/images/a.txt", provider.GetPublicUrl("images/a.txt"));
            Assert.Equal("images/a.txt", provider.GetStoragePath("/UserFiles/images/a.txt"));
        }

        [Fact]
        public void AmazonS3_OnMoto_StoresListsReadsAndDeletes_AndReadsAPathWithCapitalsThroughItsPublicUrl()
        {
            var port = FreePort();
            using (Start("python3", $"-m moto.server -H 127.0.0.1 -p {port}", port))
            using (var client = new WebClient())
            {
                // A bucket whose files anyone may read, as a site's public URLs need.
                client.Headers.Add("x-amz-acl", "public-read");
                // A PUT with an empty body to /userfiles creates the bucket. The public-read
                // header set above lets the unauthenticated download at the end of the test
                // succeed.
                client.UploadString($"http://127.0.0.1:{port}/userfiles", "PUT", string.Empty);

                // The settings are Moq mocks, so no settings store is read and only the properties
                // set up here return values.
                var settings = new Mock<AmazonS3StorageProviderSettings>();
                settings.Setup(o => o.CustomDomain).Returns($"http://localhost:{port}");
                settings.Setup(o => o.BucketName).Returns("userfiles");
                settings.Setup(o => o.AccessKey).Returns("test");
                settings.Setup(o => o.SecretKey).Returns("test");
                var provider = new StorageProviderAmazonS3(settings.Object, new Mock<TroubleshootingSettings>().Object);

                StoreListReadDelete(provider);
                // The expected URL is the custom domain, then "userfiles" twice, then the stored
                // path.
                Assert.Equal($"http://localhost:{port}/userfiles/userfiles/images/a.txt", provider.GetPublicUrl("images/a.txt"));

                // The path has capitals, and it is then fetched anonymously through its public
                // URL, so the URL must name the stored key case for case.
                provider.SaveStream("Images/Logo.txt", new MemoryStream(Encoding.UTF8.GetBytes("logo")), true);
                Assert.Equal("logo", client.DownloadString(provider.GetPublicUrl("Images/Logo.txt")));
            }
        }

        [Fact]
        public void Azure_OnAzurite_StoresListsReadsAndDeletes()
        {
            var port = FreePort();
            // A fresh GUID-named temp folder gives azurite an empty store for each run.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            using (Start("azurite-blob", $"--blobHost 127.0.0.1 --blobPort {port} --location {folder} --silent", port))
            {
                // This string starts with the protocol value "http" and carries the BlobEndpoint
                // pair after it. Placed after DefaultEndpointsProtocol= on the next line, it
                // supplies both keys, and the provider's setting gets the same text.
                var endpoint = $"http;BlobEndpoint=http://127.0.0.1:{port}/devstoreaccount1";
                // Blob container names are lowercase, so the container is created as userfiles,
                // while the settings below give UserFiles.
                new BlobServiceClient($"DefaultEndpointsProtocol={endpoint};AccountName=devstoreaccount1;AccountKey={AzuriteKey}").CreateBlobContainer("userfiles");
                var settings = new Mock<AzureStorageProviderSettings>();
                settings.Setup(o => o.DefaultEndPointsProtocol).Returns(endpoint);
                settings.Setup(o => o.AccountName).Returns("devstoreaccount1");
                settings.Setup(o => o.AccountKey).Returns(AzuriteKey);
                settings.Setup(o => o.ContainerName).Returns("UserFiles");
                settings.Setup(o => o.PublicHostName).Returns(string.Empty);

                StoreListReadDelete(new StorageProviderAzure(settings.Object));
            }
        }

        /// <summary>
        /// Each step uses images/a.txt. The listing must hold exactly one name, a.txt, so any other
        /// file left in images would fail it. The delete at the end leaves the folder empty for the
        /// next run.
        /// </summary>
        private static void StoreListReadDelete(IStorageProvider provider)
        {
            provider.SaveStream("images/a.txt", new MemoryStream(Encoding.UTF8.GetBytes("hello")), true);

            Assert.True(provider.FileExists("images/a.txt"));
            Assert.Equal(new[] { "a.txt" }, provider.ListFiles("images").Select(o => o.GetName()).ToArray());
            // Disposing the reader closes the opened stream before the file is deleted.
            using (var reader = new StreamReader(provider.GetFile("images/a.txt").OpenRead()))
            {
                Assert.Equal("hello", reader.ReadToEnd());
            }

            provider.DeleteFile("images/a.txt");
            Assert.False(provider.FileExists("images/a.txt"));
        }

        /// <summary>
        /// Binding to port 0 lets the OS pick a free loopback port, and stopping the listener
        /// releases it for the emulator.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static IDisposable Start(string program, string arguments, int port)
        {
            // Output and error are redirected, so the emulator writes nothing to the test runner's
            // console.
            var process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // It makes at most 100 connect attempts with 200 ms between failures, about 20 seconds
            // in all.
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    // A successful connect means the emulator is listening, and the probe
                    // connection is closed at once.
                    using (new TcpClient("127.0.0.1", port))
                    {
                        return new Server { Process = process };
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(200);
                }
            }

            // On timeout the process is killed before the exception, so no emulator outlives a
            // failed start.
            process.Kill();
            throw new InvalidOperationException(program + " did not start");
        }

        /// <summary>
        /// Because the using block disposes it, the emulator is killed even when an assertion
        /// fails.
        /// </summary>
        private sealed class Server : IDisposable
        {
            public Process Process;

            public void Dispose() => this.Process.Kill();
        }
    }
}
