using System;
using Jalnotec.Common.Helpers;
using Jalnotec.Integration.Enums;
using Jalnotec.WIS.Broker.Interfaces;
using Jalnotec.WIS.Broker.Providers;
using Jalnotec.WIS.Broker.WebIntegrationService;

namespace Jalnotec.WIS.Broker.Factories
{
    /// <summary>
    /// The file provider of a connection's type: FlatFile the file system, Sftp the server at Url
    /// (LogOn, decrypted Password), AzureStorageFlatFile the container DataSource of the storage
    /// account that ConnectionString names, AmazonS3FlatFile the bucket DataSource at the service
    /// Url (LogOn the access key, decrypted Password the secret key).
    /// </summary>
    public static class FileProviderFactory
    {
        public static IFileProvider GetFileProvider(IntegrationConnection integrationConnection)
        {
            var typeName = integrationConnection.TypeName?.Trim();
            if (typeName == IntegrationConnectionType.FlatFile.ToString())
            {
                return new FileProviderFileSystem();
            }

            if (typeName == IntegrationConnectionType.Sftp.ToString())
            {
                return new FileProviderSftp(integrationConnection.Url, integrationConnection.LogOn, EncryptionHelper.DecryptAes(integrationConnection.Password));
            }

            if (typeName == IntegrationConnectionType.AzureStorageFlatFile.ToString())
            {
                return new FileProviderAzure(integrationConnection.ConnectionString, integrationConnection.DataSource);
            }

            if (typeName == IntegrationConnectionType.AmazonS3FlatFile.ToString())
            {
                return new FileProviderAmazonS3(integrationConnection.Url, integrationConnection.DataSource, integrationConnection.LogOn, EncryptionHelper.DecryptAes(integrationConnection.Password));
            }

            throw new ArgumentException($"The connection {integrationConnection.Name} of type {typeName} has no file provider.");
        }
    }
}
