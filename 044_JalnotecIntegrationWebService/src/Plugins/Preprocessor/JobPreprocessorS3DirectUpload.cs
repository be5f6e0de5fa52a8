namespace Jalnotec.Integration.WebService.PlugIns.Preprocessor
{
    using System.Data;

    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.StorageProviders.Amazon;

    /// <summary>
    /// The "S3DirectUpload" preprocessor (written from the S3 file upload processor, which asks for
    /// it): the job's initial data is the table S3Config with the site's S3 storage settings
    /// (AccessKey, SecretKey, Region, BucketName), so the service puts the files straight into the
    /// site's bucket.
    /// </summary>
    [DependencyName("S3DirectUpload")]
    public class JobPreprocessorS3DirectUpload : IJobPreprocessor
    {
        protected readonly AmazonS3StorageProviderSettings AmazonS3StorageProviderSettings;

        public JobPreprocessorS3DirectUpload(AmazonS3StorageProviderSettings amazonS3StorageProviderSettings)
        {
            this.AmazonS3StorageProviderSettings = amazonS3StorageProviderSettings;
        }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public virtual IntegrationJob Execute()
        {
            var table = new DataTable("S3Config") { Columns = { "AccessKey", "SecretKey", "Region", "BucketName" } };
            table.Rows.Add(this.AmazonS3StorageProviderSettings.AccessKey, this.AmazonS3StorageProviderSettings.SecretKey, this.AmazonS3StorageProviderSettings.Region, this.AmazonS3StorageProviderSettings.BucketName);
            this.IntegrationJob.InitialData = XmlDatasetManager.ConvertDatasetToXml(new DataSet { Tables = { table } });
            return this.IntegrationJob;
        }
    }
}
