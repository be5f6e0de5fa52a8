/*
 * Runs a query supplied by a subclass against the configured database, writes the result rows as
 * CSV into memory and uploads that CSV to an S3 bucket named in the ODP settings. Subclasses
 * provide the SQL Server query, the PostgreSQL query and the file path prefix. Execute picks the
 * query by database type, and SendFileToS3Bucket builds the object key and retries the upload.
 */
namespace Jalnotec.Integration.WebService.Plugins.Postprocessor.ODP
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Threading;

    using Amazon;
    using Amazon.Runtime;
    using Amazon.S3.Transfer;
    using Amazon.S3;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.SystemSetting.Groups.Integration;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Common.Logging;
    using Sylvan.Data.Csv;
    using Jalnotec.Core.Interfaces.Providers;

    public abstract class JobPostprocessorBaseOdpExport : IJobPostprocessor
    {
        private readonly OdpIntegrationSettings odpIntegrationSettings;
        private readonly IConnectionStringProvider connectionStringProvider;

        protected JobPostprocessorBaseOdpExport(OdpIntegrationSettings odpIntegrationSettings, IConnectionStringProvider connectionStringProvider)
        {
            this.odpIntegrationSettings = odpIntegrationSettings;
            this.connectionStringProvider = connectionStringProvider;
        }

        protected abstract string CsvFilePath { get; }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public void Cancel()
        {
        }

        public void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            this.JobLogger.Info("Exporting data to ODP Starting");
            using var stream = new MemoryStream();
            using var streamWriter = new StreamWriter(stream);
            using var csvDataWriter = CsvDataWriter.Create(streamWriter);
            using (var dbConn = DbConnectionFactory.Create(this.connectionStringProvider.ConnectionString))
            {
                dbConn.Open();

                using var dbCmd = dbConn.CreateCommand();
                // The dialect flag decides which abstract query runs, so each subclass has to
                // supply both.
                dbCmd.CommandText = DbConnectionFactory.IsSqlServer ? this.GetQuery() : this.GetPostgreSqlQuery();

                using var dr = dbCmd.ExecuteReader();
                csvDataWriter.Write(dr);
                // Flushing pushes the writer's buffered text into the memory stream before that
                // stream is handed to the upload.
                streamWriter.Flush();
            }

            this.SendFileToS3Bucket(stream, cancellationToken);
            this.JobLogger.Info("Exporting data to ODP Finished");
        }

        public void SendFileToS3Bucket(Stream data, CancellationToken cancellationToken)
        {
            var odpS3BucketName = this.odpIntegrationSettings.OdpS3BucketName;
            var odpTrackingId = this.odpIntegrationSettings.OdpTrackingId;
            var accessKey = this.odpIntegrationSettings.OdpS3AccessKey;
            var secretKey = this.odpIntegrationSettings.OdpS3SecretKey;
            // A blank region setting falls back to us-east-1.
            var region = this.odpIntegrationSettings.OdpS3Region.IsBlank() ? "us-east-1" : this.odpIntegrationSettings.OdpS3Region;
            var tries = 5;

            var s3config = new AmazonS3Config { RegionEndpoint = RegionEndpoint.GetBySystemName(region) };
            using var s3Client = new AmazonS3Client(accessKey, secretKey, s3config);
            var fileTransfer = new TransferUtility(s3Client);

            // The Unix-seconds suffix keeps runs apart. A CsvFilePath of orders at second 1000
            // gives orders_1000.csv, stored under the tracking id prefix as
            // trackingId/orders_1000.csv.
            var key = $"{this.CsvFilePath}_{DateTimeOffset.Now.ToUnixTimeSeconds()}.csv";
            // AutoCloseStream is off because Execute owns the memory stream and disposes it
            // through its using declaration.
            var request = new TransferUtilityUploadRequest()
            {
                BucketName = odpS3BucketName,
                Key = $"{odpTrackingId}/{key}",
                AutoCloseStream = false,
                InputStream = data
            };

            // Up to five attempts are made, and a success logs the full bucket path and leaves the
            // loop.
            while (tries > 0)
            {
                try
                {
                    // The async upload is waited on synchronously, so any failure comes back as an
                    // exception that is caught below.
                    fileTransfer.UploadAsync(request, cancellationToken).ConfigureAwait(false).GetAwaiter().GetResult();
                    this.JobLogger.Info($"File successfully uploaded to S3 bucket: {odpS3BucketName}/{odpTrackingId}/{key}");
                    break;
                }
                catch (Exception exception)
                {
                    tries--;
                    // Only the fifth failure is logged, to both the job log and the general
                    // logger. The exception is not rethrown, so Execute goes on and logs that the
                    // export finished.
                    if (tries == 0)
                    {
                        this.JobLogger.Error("Error occured in " + this.GetType().Name + ": " + exception.Message + " " + exception.InnerException?.Message);
                        LogHelper.For(this).Error("Exporting data to ODP failed", exception);
                    }
                }
            }
        }

        protected abstract string GetQuery();

        protected abstract string GetPostgreSqlQuery();
    }
}
