/*
 * Stores integration job DataSets as gzip-compressed XML in system storage and lists stored files
 * that are old enough to purge. Save checks the SaveDataSets setting, then GenerateFileInfo builds
 * a path under the DataSet folder from the cleaned connection and job definition names, the job
 * number and the current time. WriteDataSet compresses the XML, schema included, in memory and
 * passes the stream to the storage provider. ExpiredFiles and ExpiredImportExportFiles create
 * their folders if needed and return paths last updated before a boundary, which callers can hand
 * to DeleteFile.
 */
namespace Jalnotec.Integration.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;

    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.StorageProvider;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Integration.WebService.SystemSettings;
    using Jalnotec.Integration.WebService.Resources;

    public class DataSetStorage : IDataSetStorage, IDependency
    {
        protected readonly IJobLoggerFactory JobLoggerFactory;

        protected readonly ISystemStorageProvider SystemStorageProvider;

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IntegrationGeneralSettings IntegrationGeneralSettings;

        public DataSetStorage(
            IUnitOfWorkFactory unitOfWorkFactory,
            IJobLoggerFactory jobLoggerFactory,
            ISystemStorageProvider systemStorageProvider,
            IntegrationGeneralSettings integrationGeneralSettings)
        {
            this.JobLoggerFactory = jobLoggerFactory;
            this.SystemStorageProvider = systemStorageProvider;
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.IntegrationGeneralSettings = integrationGeneralSettings;
        }

        public virtual string DataSetNameFormat
        {
            // Placeholders in order are the directory, the cleaned connection name, the cleaned
            // job definition name, the job number, the yyyyMMdd date and the HHmmss time, all
            // joined by underscores.
            get { return "{0}/{1}_{2}_{3}_{4}_{5}.xml"; }
        }

        public virtual string DataSetDirectoryPath
        {
            get { return "DataSet"; }
        }

        public virtual string ImportExportDirectoryPath
        {
            get { return "DataSet\\ImportExport"; }
        }

        /// <summary>
        /// Always returns zero, whether the save is skipped, succeeds or fails. Any exception from
        /// building the name or writing is caught and logged as a warning on the job log, so a
        /// storage failure does not abort the job.
        /// </summary>
        public virtual decimal Save(DataSet dataSet, IntegrationJob integrationJob)
        {
            if (this.ShouldSave())
            {
                try
                {
                    // The ".gz" suffix is appended to the ".xml" name because WriteDataSet stores
                    // gzip-compressed content.
                    var fileName = this.GenerateFileInfo(integrationJob) + ".gz";
                    this.WriteDataSet(dataSet, fileName, integrationJob);
                }
                catch (Exception e)
                {
                    this.JobLoggerFactory.GetJobLogger(integrationJob.Id, this.UnitOfWorkFactory, this.IntegrationGeneralSettings).Warning(e.Message);
                }
            }

            return decimal.Zero;
        }

        public virtual bool ShouldSave()
        {
            return this.IntegrationGeneralSettings.SaveDataSets;
        }

        public virtual ICollection<string> ExpiredFiles(DateTime dateBoundary)
        {
            var expiredFilePaths = new Collection<string>();

            // Create the dataset directory if it doesn't already exist
            if (!this.SystemStorageProvider.FolderExists(this.DataSetDirectoryPath))
            {
                this.SystemStorageProvider.CreateFolder(this.DataSetDirectoryPath);
            }

            var dataSetDirectory = this.SystemStorageProvider.ListFiles(this.DataSetDirectoryPath);

            // web.config is excluded by a case-insensitive name match, so it is never returned for
            // deletion even when it is older than the boundary.
            var expiredfiles = dataSetDirectory.Where(o => o.GetLastUpdated() < dateBoundary)
                .Where(o => !o.GetName().EqualsIgnoreCase("web.config"));

            foreach (var file in expiredfiles)
            {
                expiredFilePaths.Add(file.GetPath());
            }

            return expiredFilePaths;
        }

        /// <summary>
        /// A missing file raises an exception instead of being ignored, so deleting the same path
        /// twice fails on the second call.
        /// </summary>
        public virtual void DeleteFile(string fullPath)
        {
            if (this.SystemStorageProvider.FileExists(fullPath))
            {
                this.SystemStorageProvider.DeleteFile(fullPath);
                return;
            }

            throw new Exception("Cannot delete the file " + fullPath + " because it does not exist.");
        }

        public virtual ICollection<string> ExpiredImportExportFiles(DateTime dateBoundary)
        {
            var expiredFilePaths = new Collection<string>();
            
            // Create the import/export directory if it doesn't already exist
            if (!this.SystemStorageProvider.FolderExists(this.ImportExportDirectoryPath))
            {
                this.SystemStorageProvider.CreateFolder(this.ImportExportDirectoryPath);
            }

            var importExportDataSetDirectory = this.SystemStorageProvider.ListFiles(this.ImportExportDirectoryPath);
            
            // The extension test is an exact, case-sensitive string comparison, so only ".xls" and
            // ".xlsx" as written here match; other files in this folder are never reported.
            var excelFiles = importExportDataSetDirectory.Where(o => o.GetLastUpdated() < dateBoundary)
                .Where(o => o.GetFileType() == ".xls" || o.GetFileType() == ".xlsx")
                .ToList();
            foreach (var file in excelFiles)
            {
                expiredFilePaths.Add(file.GetPath());
            }

            return expiredFilePaths;
        }

        public virtual void WriteDataSet(DataSet dataSet, string fileName, IntegrationJob integrationJob)
        {
            var jobLogger = this.JobLoggerFactory.GetJobLogger(integrationJob.Id, this.UnitOfWorkFactory, this.IntegrationGeneralSettings);
            jobLogger.Debug(string.Format(LoggingMessages.StartingDatasetSave, fileName));

            using (var compressedStream = new MemoryStream())
            {
                // The GZipStream is opened with leaveOpen set to true, so disposing it at the end
                // of this block writes the gzip trailer while the MemoryStream stays usable.
                // Reading the buffer before this block ends would produce an incomplete archive.
                using (var zip = new GZipStream(compressedStream, CompressionMode.Compress, true))
                {
                    dataSet.WriteXml(zip, XmlWriteMode.WriteSchema);
                }

                // Rewinds to the start so SaveStream receives the whole compressed buffer instead
                // of reading from its end.
                compressedStream.Seek(0, SeekOrigin.Begin);
                this.SystemStorageProvider.SaveStream(fileName, compressedStream, false);
                compressedStream.Close();
            }
            
            jobLogger.Debug(string.Format(LoggingMessages.FinishedDatasetSave, fileName));
        }

        public virtual decimal GetFileLength(string fileName)
        {
            // The size reported by the storage provider is cast to decimal for callers.
            return (decimal)this.SystemStorageProvider.GetFile(fileName).GetSize();
        }

        public virtual void ZipFile(string fileName)
        {
            this.SystemStorageProvider.CompressAndSaveStream(fileName);
        }

        protected virtual string GenerateFileInfo(IntegrationJob integrationJob)
        {
            // Each of these characters is stripped from the connection and job definition names
            // before they go into the file name. Aggregate applies one Replace per character in
            // turn, so "My ERP/Sales" becomes "MyERPSales".
            var nameSubCharacters = new[] { ' ', '<', '>', ':', '"', '/', '\\', '|', '?', '*' };

            var directory = this.DataSetDirectoryPath;
            // The folder is created here as well, so a save works even if neither expiry method
            // has run yet.
            if (!this.SystemStorageProvider.FolderExists(directory))
            {
                this.SystemStorageProvider.CreateFolder(directory);
            }

            return string.Format(
                CultureInfo.CurrentCulture, 
                this.DataSetNameFormat,
                new object[]
                {
                    directory,
                    nameSubCharacters.Aggregate(integrationJob.JobDefinition.IntegrationConnection.Name, (c1, c2) => c1.Replace(c2.ToString(), string.Empty)), 
                    nameSubCharacters.Aggregate(integrationJob.JobDefinition.Name, (c1, c2) => c1.Replace(c2.ToString(), string.Empty)), 
                    integrationJob.JobNumber, 
                    string.Format(CultureInfo.CurrentCulture, "{0:yyyyMMdd}", DateTimeProvider.Current.Now),
                    string.Format(CultureInfo.CurrentCulture, "{0:HHmmss}", DateTimeProvider.Current.Now), 
                });
        }
    }
}
