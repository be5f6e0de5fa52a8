/*
 * Handles disk files for archived DataSets: it builds timestamped archive file names, lists files
 * older than a cutoff and deletes files by path.
 */
namespace Jalnotec.WIS.Broker.Plugins
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.WIS.Broker.Interfaces;
    using Jalnotec.WIS.Broker.WebIntegrationService;

    /// <summary>
    /// The broker's storage; its marker registers it in the site too, for the broker inside the site.
    /// </summary>
    public class DataSetStorage : IDataSetStorage, IDependency
    {
        /// <inheritdoc />
        public virtual System.Collections.Generic.ICollection<string> ExpiredFiles(DateTime dateBoundary, string path)
        {
            var result = new Collection<string>();

            var directory = new DirectoryInfo(path);

            // Only files directly in this directory are checked, not subfolders; a file qualifies
            // when its CreationTime is strictly earlier than the boundary.
            foreach (var file in directory.GetFiles().Where(x => x.CreationTime < dateBoundary))
            {
                result.Add(file.FullName);
            }

            return result;
        }

        /// <inheritdoc />
        public string GetArchiveFileName(SiteConnection siteConnection, IntegrationJob integrationJob)
        {
            // These characters, including the space, are removed from the connection and job names
            // so the names cannot break the file name or the path.
            var invalidFilenameChars = new[] { ' ', '<', '>', ':', '"', '/', '\\', '|', '?', '*' };

            // Example: connection 'Sales Feed', job 'Daily/Orders' and job number 42 give
            // 'SalesFeed_DailyOrders_42_', then the UTC date as yyyyMMdd, '_', the UTC time as
            // HHmmss and '.xml'.
            var fileName = string.Format(
                CultureInfo.CurrentCulture,
                "{0}_{1}_{2}_{3}_{4}.xml",
                invalidFilenameChars.Aggregate(integrationJob.JobDefinition.IntegrationConnection.Name, (c1, c2) => c1.Replace(c2.ToString(), string.Empty)),
                invalidFilenameChars.Aggregate(integrationJob.JobDefinition.Name, (c1, c2) => c1.Replace(c2.ToString(), string.Empty)),
                integrationJob.JobNumber,
                string.Format(CultureInfo.CurrentCulture, "{0:yyyyMMdd}", DateTime.UtcNow),
                string.Format(CultureInfo.CurrentCulture, "{0:HHmmss}", DateTime.UtcNow));

            string validDirectory = siteConnection.GetArchiveDataSetDirectory();
            // When no archive directory is configured, the bare file name is returned; otherwise
            // the directory is created if needed and put in front of the name.
            if (validDirectory.IsNotBlank())
            {
                new DirectoryInfo(validDirectory).CreateIfDoesNotExist();

                fileName = Path.Combine(validDirectory, fileName);
            }

            return fileName;
        }

        /// <inheritdoc />
        public virtual void DeleteFile(string fullPath)
        {
            var fileInfo = new FileInfo(fullPath);

            // A missing file is ignored rather than raising an error.
            if (fileInfo.Exists)
            {
                fileInfo.Delete();
            }
        }
    }
}
