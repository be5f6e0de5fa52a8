/*
 * Uploads files found through a job's file provider to an Amazon S3 bucket: either the files
 * themselves, optionally unpacking zip archives, or, in URL-list mode, the resources named by URLs
 * inside spreadsheet or CSV list files. Execute checks the job parameters and reads credentials,
 * region and bucket from the S3Config table of the job's initial data. It then picks one of three
 * Transferrer subclasses. The chosen transferrer is walked twice. GetAllDestinationNames first
 * yields every destination name so the site connection can turn them all into S3 keys up front,
 * and TransferAsync then uploads batch by batch, looking each name up in that map, so both passes
 * must derive identical names from the same sources.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Helpers;
using Jalnotec.Integration.Enums;
using Jalnotec.WIS.Broker.Factories;
using Jalnotec.WIS.Broker.Interfaces;
using Jalnotec.WIS.Broker.LogHelpers;
using Jalnotec.WIS.Broker.Parsers;
using Jalnotec.WIS.Broker.WebIntegrationService;
using Newtonsoft.Json;

namespace Jalnotec.WIS.Broker.Plugins
{
    public sealed class IntegrationProcessorS3FileUpload : IIntegrationProcessor
    {
        /// <summary>
        /// Number of uploads taken per batch when the optional 'BatchSize' parameter is absent.
        /// </summary>
        private const int DefaultBatchSize = 20;

        /// <summary>
        /// Runs the whole job synchronously, blocking on the key transformation and upload tasks,
        /// and returns an empty DataSet. An exception from validation, key lookup or a failed plain
        /// upload reaches the caller, so source files are deleted only when nothing threw before
        /// that point.
        /// </summary>
        public DataSet Execute(
            SiteConnection siteConnection,
            IntegrationJob integrationJob,
            JobDefinitionStep jobDefinitionStep)
        {
            // One log helper collects every message of this run, including those written by the
            // parameter lookups below.
            var logHelper = new LogHelperFileUpload(siteConnection, integrationJob);

            // The S3 configuration is read from this XML further down, so the job stops here,
            // before touching any files, when it is blank.
            if (string.IsNullOrWhiteSpace(integrationJob.InitialData))
            {
                throw new ArgumentException("Missing initial data--use the S3DirectUpload pre-processor to provide it.");
            }

            // The file provider is chosen from the job definition's connection and serves listing,
            // reading and deleting of the source files.
            var fileProvider = FileProviderFactory.GetFileProvider(integrationJob.JobDefinition.IntegrationConnection);
            var parameters = integrationJob.IntegrationJobParameters;

            // An empty parameter set fails here, before any of the lookups below run.
            if (parameters == null || parameters.Length == 0)
            {
                throw new ArgumentException(
                    "No job parameters defined. 'SourceDirectory' and 'SourceMask' are required parameters");
            }

            // Finds a parameter by its definition name, ignoring case. With duplicate names the
            // first one wins, and a missing name gives null.
            IntegrationJobParameter IntegrationJobParameter(string parameterName) =>
                parameters.FirstOrDefault(p => p.JobDefinitionParameter.Name.EqualsIgnoreCase(parameterName));

            // Logs the given message at the given level (Warn by default) when the parameter is
            // missing and returns null, leaving the decision to throw to the caller.
            string RequireIntegrationJobParameter(
                string parameterName,
                string notFoundMessage,
                IntegrationJobLogType logType = IntegrationJobLogType.Warn)
            {
                var parameter = IntegrationJobParameter(parameterName);

                if (parameter == null)
                {
                    logHelper.AddLogMessage(notFoundMessage, true, logType);
                    return null;
                }

                return parameter.Value;
            }

            // Silent lookup used for the optional URL-list column and folder settings, where
            // absence is normal.
            string GetIntegrationJobParameterOrNull(string parameterName)
            {
                var parameter = IntegrationJobParameter(parameterName);

                if (parameter == null)
                {
                    return null;
                }

                return parameter.Value;
            }

            // Falls back to the default and records it in an Info entry, as for 'BatchSize'.
            string GetIntegrationJobParameterOrDefault(string parameterName, string defaultValue)
            {
                var parameter = IntegrationJobParameter(parameterName);

                if (parameter == null)
                {
                    logHelper.AddLogMessage($"Using default '{parameterName}' of {defaultValue}.", true, IntegrationJobLogType.Info);
                    return defaultValue;
                }

                return parameter.Value;
            }

            // A missing or blank 'UnzipFiles' leaves unzipFiles false. bool.TryParse accepts
            // 'true' or 'false' in any case, so 'True' works but 'yes' or '1' throws.
            var unzipFilesParameter = RequireIntegrationJobParameter(
                "UnzipFiles",
                "Unable to find job definition parameter 'UnzipFiles'. This is a parameter used to indicate if the source files should be unzipped before they're transferred to the server.",
                IntegrationJobLogType.Info);
            var unzipFiles = false;

            if (!unzipFilesParameter.IsBlank() && !bool.TryParse(unzipFilesParameter, out unzipFiles))
            {
                throw new ArgumentException(
                    "Unable to parse job definition parameter 'UnzipFiles'. This parameter must be set to either 'true' or 'false'");
            }

            // Same rules as 'UnzipFiles': an absent or blank value means the source files are
            // kept.
            var deleteSourceFilesOnCopy = RequireIntegrationJobParameter(
                "DeleteSourceFilesOnCopy",
                "Unable to find job definition parameter 'DeleteSourceFilesOnCopy'. This is a parameter used to indicate if the source files should be deleted once they're transferred to the server.",
                IntegrationJobLogType.Info);
            var deleteSourceFiles = false;

            if (!deleteSourceFilesOnCopy.IsBlank() &&
                !bool.TryParse(deleteSourceFilesOnCopy, out deleteSourceFiles))
            {
                throw new ArgumentException(
                    "Unable to parse job definition parameter 'DeleteSourceFilesOnCopy'. This parameter must be set to either 'true' or 'false'");
            }

            // Trimmed so that ' Sftp ' still selects the SFTP fallback below; a null type name
            // stays null.
            var integrationConnectionType = integrationJob.JobDefinition.IntegrationConnection.TypeName?.Trim();
            var sourceDirectory = RequireIntegrationJobParameter(
                "SourceDirectory",
                "Unable to find job definition parameter 'SourceDirectory'. This is a required parameter used to indicate what directory to find files to be transferred.",
                IntegrationJobLogType.Warn);

            // Without an explicit 'SourceDirectory', an Sftp connection falls back to its
            // ArchiveFolder and every other type to its Url. The check below throws only when that
            // fallback is blank too.
            if (sourceDirectory.IsBlank())
            {
                sourceDirectory = integrationConnectionType.EqualsIgnoreCase("Sftp")
                    ? integrationJob.JobDefinition.IntegrationConnection.ArchiveFolder
                    : integrationJob.JobDefinition.IntegrationConnection.Url;
            }

            if (sourceDirectory.IsBlank())
            {
                throw new ArgumentException(
                    "Job definition parameter 'SourceDirectory' is blank. This is a required parameter.");
            }

            // A missing mask is logged as a warning and then stops the job at the blank check.
            var sourceMask = RequireIntegrationJobParameter(
                "SourceMask",
                "Unable to find job definition parameter 'SourceMask'. This is a required parameter used to indicate which files will be transferred.",
                IntegrationJobLogType.Warn);

            if (sourceMask.IsBlank())
            {
                throw new ArgumentException("Job definition parameter 'SourceMask' is blank. This is a required parameter.");
            }

            // Optional folder placed in front of every destination name; a missing one becomes the
            // empty string.
            var destinationDirectory = RequireIntegrationJobParameter(
                "DestinationDirectory",
                "Unable to find job definition parameter 'DestinationDirectory'. This is a parameter used to indicate where the files will be transferred to relative to the site's 'UserFiles' directory.",
                IntegrationJobLogType.Info) ?? string.Empty;

            // Normalizes to a relative prefix with one trailing slash. For example, '/images'
            // becomes 'images/', and an empty value becomes '/' and then '', so names are used as
            // they are.
            if (!destinationDirectory.EndsWith('/'))
            {
                destinationDirectory += "/";
            }

            if (destinationDirectory.StartsWith("/"))
            {
                destinationDirectory = destinationDirectory.Substring(1);
            }

            // '0', a negative number or non-numeric text throws; a missing value uses 20.
            if (!int.TryParse(GetIntegrationJobParameterOrDefault("BatchSize", DefaultBatchSize.ToString()),
                out var batchSize) || batchSize < 1)
            {
                throw new ArgumentException(
                    "Job definition parameter 'BatchSize' is invalid. This parameter is optional but if provided must be a positive integer.");
            }

            // The mask may list several patterns separated by '|' or ','. Each piece is trimmed
            // and empty ones are dropped, so '*.csv| *.zip,' gives '*.csv' and '*.zip'.
            var sourceDirectoryFilePaths = fileProvider.GetFiles(
                sourceDirectory,
                sourceMask.Split(new[] {'|', ','}, StringSplitOptions.RemoveEmptyEntries).Select(o => o.Trim()));
            // Distinct keeps a file matched by two patterns from being listed, uploaded and
            // deleted twice.
            var distinctSourceDirectoryFilePaths = sourceDirectoryFilePaths.Distinct().ToArray();

            logHelper.LogInfo($"Found {distinctSourceDirectoryFilePaths.Length} file(s) to process.");

            // Only the first S3Config row is read. A missing table or row, or a DBNull in one of
            // these columns, throws here before any upload.
            var initialData = XmlDatasetManager.ConvertXmlToDataset(integrationJob.InitialData);
            var configRow = initialData.Tables["S3Config"].Rows[0];
            var accessKey = (string) configRow["AccessKey"];
            var secretAccessKey = (string) configRow["SecretKey"];
            var region = RegionEndpoint.GetBySystemName((string) configRow["Region"]);
            var bucketName = (string) configRow["BucketName"];

            // Create a transferrer from the specified behavior.

            var urlListBehavior = IntegrationJobParameter("URLList")?.Value ?? string.Empty;
            // URL-list mode is on only when 'URLList' equals 'true', ignoring case; any other
            // value, or none, uploads the matched files as they are.
            var isUrlListBehavior = urlListBehavior.EqualsIgnoreCase("true");
            // 'URLColumn' holds comma-separated names of the columns whose cells are read as URLs;
            // it is looked up only in URL-list mode.
            var urlColumnsParameter = isUrlListBehavior
                ? RequireIntegrationJobParameter(
                    "URLColumn",
                    "'URLColumn' parameter is required when 'URLList' is provided with a value of 'true'.")
                : null;
            Transferrer transferrer;

            if (isUrlListBehavior)
            {
                // Set on the step object that is then handed to each FileParserGemBox built below.
                jobDefinitionStep.SkipHeaderRow = true;

                // If any custom column configuration is specified on the job, the URL List behavior defaults to Column URL behavior.

                var smallUrlColumn = GetIntegrationJobParameterOrNull("SmallURLColumn");
                var smallFolder = GetIntegrationJobParameterOrNull("SmallFolder");
                var mediumUrlColumn = GetIntegrationJobParameterOrNull("MediumURLColumn");
                var mediumFolder = GetIntegrationJobParameterOrNull("MediumFolder");
                var largeUrlColumn = GetIntegrationJobParameterOrNull("LargeURLColumn");
                var largeFolder = GetIntegrationJobParameterOrNull("LargeFolder");
                var documentUrlColumn = GetIntegrationJobParameterOrNull("DocumentURLColumn");
                var documentFolder = GetIntegrationJobParameterOrNull("DocumentFolder");
                // Maps a URL column to the folder its downloads go to. A size is added only when
                // both its column and its folder are set, and using one column name for two sizes
                // makes Add throw ArgumentException.
                var columnToPath = new Dictionary<string, string>();

                if (smallUrlColumn.IsNotBlank() && smallFolder.IsNotBlank())
                {
                    columnToPath.Add(smallUrlColumn, smallFolder);
                }

                if (mediumUrlColumn.IsNotBlank() && mediumFolder.IsNotBlank())
                {
                    columnToPath.Add(mediumUrlColumn, mediumFolder);
                }

                if (largeUrlColumn.IsNotBlank() && largeFolder.IsNotBlank())
                {
                    columnToPath.Add(largeUrlColumn, largeFolder);
                }

                if (documentUrlColumn.IsNotBlank() && documentFolder.IsNotBlank())
                {
                    columnToPath.Add(documentUrlColumn, documentFolder);
                }

                // Per-URL failures are logged as warnings instead of failing the job, so one bad
                // link does not stop the rest of the list.
                void TransferException(string url, Exception exception)
                {
                    logHelper.LogWarn($"Failed to transfer file from {url}: {exception.Message}");
                }

                // With any column-to-folder pair configured, only those columns are read and
                // 'URLColumn' is not used. Otherwise 'URLColumn' is split on commas without
                // trimming, so 'A, B' looks for a column named ' B'.
                if (columnToPath.Count > 0)
                {
                    transferrer = new UrlListWithPathConfigurationTransferrer(
                        unzipFiles,
                        fileProvider.GetFile,
                        new FileParserGemBox(integrationJob, jobDefinitionStep).ParseFile,
                        columnToPath.Keys.ToArray(), columnToPath, TransferException);
                }
                else
                {
                    transferrer = new UrlListTransferrer(
                        unzipFiles,
                        fileProvider.GetFile,
                        new FileParserGemBox(integrationJob, jobDefinitionStep).ParseFile, urlColumnsParameter.Split(',')
                        , TransferException);
                }
            }
            else
            {
                // Plain mode copies each matched file, or each entry of a matched zip when
                // unzipping is on.
                transferrer = new SimpleTransferrer(unzipFiles, fileProvider.GetFile);
            }

            // First pass over the sources: each destination name gets the normalized destination
            // directory in front, so 'a.csv' under 'images/' becomes 'images/a.csv'. Zips and list
            // files are opened here and opened again during the upload.
            var destinationDirectoryFilePaths = transferrer.GetAllDestinationNames(distinctSourceDirectoryFilePaths)
                .Distinct()
                .Select(name => destinationDirectory + name).ToArray();

            logHelper.LogInfo($"Transforming {destinationDirectoryFilePaths.Length} file path(s) to S3 keys.");

            // Paths go to the site connection in chunks of 10000, all chunks are awaited together,
            // and each chunk returns the S3 keys for its paths.
            var keysTransformation = destinationDirectoryFilePaths.Batch(10000)
                .Select(siteConnection.TransformS3PathsAsync).ToArray();

            Task.WaitAll(keysTransformation);

            // Results are flattened in chunk order, so keys[i] belongs to
            // destinationDirectoryFilePaths[i] only if every chunk returns one key per path, in
            // the same order.
            var keys = keysTransformation.Select(task => task.Result).SelectMany(key => key).ToArray();
            // Dictionary that translate S3 object names (SEARCH-INDEX-DEFAULT/1.0.1/filename.csv) to S3 object keys (QQ/SEARCH-INDEX-DEFAULT/1.0.1/filename.1234567890abcdef1234567890abcdef.csv)
            var nameToKey = new Dictionary<string, string>();

            // Pairs each destination path with its key by index. The paths are distinct, so no
            // entry is overwritten.
            for (var i = 0; i < destinationDirectoryFilePaths.Length; i++)
            {
                nameToKey[destinationDirectoryFilePaths[i]] = keys[i];
            }

            logHelper.LogDebug("Starting transferring files");

            // The client is disposed when the using block ends, which is why the transfer is
            // waited on inside it.
            using (var s3Client = new AmazonS3Client(accessKey, secretAccessKey, region))
            {
                // Counts finished batches. The callback runs once per batch after all of its
                // uploads are done, so counter is the batch number CurrentBatchNumber expects. For
                // example, 45 files with a batch size of 20 report 20, 40 and then (3 - 1) * 20 +
                // 5 = 45.
                var counter = 0;

                // nameToKey rebuilds the same prefixed path as in the first pass, so a name
                // yielded now but not then throws KeyNotFoundException. Wait blocks the calling
                // thread and wraps any failure in an AggregateException.
                transferrer.TransferAsync(
                    distinctSourceDirectoryFilePaths,
                    s3Client.PutObjectAsync,
                    name => nameToKey[destinationDirectory + name],
                    bucketName,
                    batchSize,
                    batchLength => logHelper.LogDebug(
                        $"Transferred {CurrentBatchNumber(++counter, batchLength, batchSize)} of {destinationDirectoryFilePaths.Length} files.")).Wait();
            }

            logHelper.LogDebug("Finished transferring files");

            // Runs only after the transfer has returned. In URL-list mode the files deleted are
            // the list files, not the downloaded resources.
            if (deleteSourceFiles)
            {
                foreach (var filePath in distinctSourceDirectoryFilePaths)
                {
                    logHelper.LogDeletingFileStart(filePath);

                    // A failed delete is logged and the loop moves on, so one undeletable file
                    // does not keep the others.
                    try
                    {
                        fileProvider.DeleteFile(filePath);
                    }
                    catch (Exception ex)
                    {
                        logHelper.LogDeletingFileException(filePath, ex.Message);
                    }
                }
            }

            // Nothing is handed on to later steps.
            return new DataSet();
        }

        /// <summary>
        /// This is used by <see cref="Transferrer.TransferAsync"/> to keep track of the number of files that have been
        /// transferred (so far) for logging purposes.
        /// </summary>
        /// <remarks>
        /// There can be at most 2 different numbers, depending on the values of the parameters:
        /// 1. `currentBatchNumber * batchLength` when `batchLength == batchSize` and `currentBatchNumber` for 1, 2, 3,
        ///    ....
        /// 2. `(currentBatchNumber - 1) * batchSize + batchLength` (often the last batch).
        /// </remarks>
        internal static int CurrentBatchNumber(
            int currentBatchNumber,
            int batchLength,
            int batchSize) => batchLength != batchSize
            ? (currentBatchNumber - 1) * batchSize + batchLength
            : currentBatchNumber * batchLength;

        /// <summary>
        /// Base for the three transfer strategies. Subclasses decide how sources map to destination
        /// names and how each upload task is built, while TransferAsync groups those tasks into
        /// batches. The private protected constructor limits subclasses to derived types in this
        /// assembly.
        /// </summary>
        internal abstract class Transferrer
        {
            /// <summary>
            /// When true, sources ending in '.zip' (in any case) are read as archives, and their
            /// entries are handled instead of the archive itself.
            /// </summary>
            protected readonly bool UnzipFiles;

            /// <summary>
            /// Opens a source path for reading; each caller disposes the stream it gets.
            /// </summary>
            protected readonly Func<string, Stream> GetFile;

            /// <returns>
            /// The destination names derived from the source file paths.
            /// </returns>
            public abstract IEnumerable<string> GetAllDestinationNames(IEnumerable<string> sourceFilePaths);

            /// <returns>
            /// One upload task for each file transferred from the source file paths.
            /// </returns>
            protected abstract IEnumerable<Task> Transfer(
                IEnumerable<string> sourceFilePaths,
                Func<PutObjectRequest, CancellationToken, Task<PutObjectResponse>> putObjectAsync,
                Func<string, string> nameToKey,
                string bucketName);

            private protected Transferrer(bool unzipFiles, Func<string, Stream> getFile)
            {
                UnzipFiles = unzipFiles;
                GetFile = getFile;
            }

            /// <summary>
            /// Draws tasks from the lazy Transfer sequence batchSize at a time. ToArray calls each
            /// async Upload of the batch, and each one starts running as soon as it is called.
            /// WhenAll then waits for the whole batch, and the callback gets the batch's size, for
            /// example 20 for a full batch.
            /// </summary>
            public async Task TransferAsync(
                IEnumerable<string> sourceFilePaths,
                Func<PutObjectRequest, CancellationToken, Task<PutObjectResponse>> putObjectAsync,
                Func<string, string> nameToKey,
                string bucketName,
                int batchSize,
                Action<int> transferNotification = null)
            {
                // A null callback is replaced by a no-op so the loop can call it unconditionally.
                transferNotification ??= _ => { };

                foreach (var batch in Transfer(sourceFilePaths, putObjectAsync, nameToKey, bucketName).Batch(batchSize))
                {
                    var taskResults = batch.ToArray();

                    // If any upload of the batch throws, WhenAll rethrows and no later batch is
                    // drawn.
                    await Task.WhenAll(taskResults);

                    transferNotification(taskResults.Length);
                }
            }
        }

        /// <summary>
        /// Uploads each matched file under its file name, or each zip entry under its full entry
        /// path.
        /// </summary>
        internal sealed class SimpleTransferrer : Transferrer
        {
            public SimpleTransferrer(bool unzipFiles, Func<string, Stream> getFile) : base(unzipFiles, getFile)
            {
            }

            public override IEnumerable<string> GetAllDestinationNames(IEnumerable<string> sourceFilePaths)
            {
                foreach (var file in sourceFilePaths)
                {
                    // An entry's FullName keeps the folders inside the archive, such as
                    // 'img/a.jpg', while plain files drop their source directory. Transfer must
                    // apply the same rule, or the key lookup fails.
                    if (UnzipFiles && file.EndsWithIgnoreCase(".zip"))
                    {
                        using (var archiveStream = GetFile(file))
                        using (var archive = new ZipArchive(archiveStream, ZipArchiveMode.Read))
                        {
                            foreach (var entry in archive.Entries)
                            {
                                yield return entry.FullName;
                            }
                        }
                    }
                    else
                    {
                        yield return Path.GetFileName(file);
                    }
                }
            }

            /// <summary>
            /// Yields one Upload task per file or zip entry, built lazily as TransferAsync draws
            /// batches.
            /// </summary>
            protected override IEnumerable<Task> Transfer(
                IEnumerable<string> sourceFilePaths,
                Func<PutObjectRequest, CancellationToken, Task<PutObjectResponse>> putObjectAsync,
                Func<string, string> nameToKey,
                string bucketName)
            {
                // Copies the whole source into memory in 16 KB reads, disposing the source
                // afterwards, then puts it to S3 in up to six attempts.
                async Task Upload(Stream source, string key)
                {
                    using var memory = new MemoryStream();

                    // Load entire files into memory to avoid calling S3's PutRequest API more than once for each file
                    // because https://github.com/aws/aws-sdk-net/issues/573#issuecomment-262453193 and the following
                    // comments of 'aws/aws-sdk-net' indicate the situation won't change very soon. Although those
                    // comments may be a bit outdated (they're dated 2017), setting
                    // <see cref="PutObjectRequest.UseChunkEncoding"/> to 'true' has no effect. This trick already seems
                    // to be being used for other situations as well as
                    // https://github.com/aws/aws-sdk-net/issues/2086#issuecomment-2248705527 for
                    // <see cref="GetObjectRequest"/>.

                    using (source)
                    {
                        var buffer = new byte[16 * 1024];
                        int read;

                        while ((read = await source.ReadAsync(buffer, 0, buffer.Length)) > 0)
                        {
                            await memory.WriteAsync(buffer, 0, read);
                        }
                    }

                    // attempt counts from 1. The filter lets failures 1 to 5 wait 1, 2, 3, 4 and 5
                    // seconds (15 in all), and the sixth failure escapes to WhenAll and fails the
                    // job.
                    var attempt = 0;

                    // Retry a few times in case the PutRequest has intermittent issues.

                    while (true)
                    {
                        ++attempt;

                        try
                        {
                            await putObjectAsync(
                                new PutObjectRequest {BucketName = bucketName, Key = key, InputStream = memory},
                                default);

                            return;
                        }
                        catch (Exception) when (attempt <= 5)
                        {
                            await Task.Delay(attempt * 1000);
                        }
                    }
                }

                foreach (var file in sourceFilePaths)
                {
                    // Upload disposes the file's stream when it has read it; a stream disposed here
                    // when the next file is asked for was closed under an upload still reading it.
                    if (UnzipFiles && file.EndsWithIgnoreCase(".zip"))
                    {
                        // Each entry's stream comes from entry.Open and is handed to Upload, keyed
                        // by entry.FullName to match GetAllDestinationNames.
                        using var archive = new ZipArchive(GetFile(file), ZipArchiveMode.Read);

                        foreach (var task in archive.Entries.Select(entry => Upload(entry.Open(), nameToKey(entry.FullName))))
                        {
                            yield return task;
                        }
                    }
                    else
                    {
                        // Non-zip files, and zips when unzipping is off, are uploaded whole under
                        // their file name.
                        yield return Upload(GetFile(file), nameToKey(Path.GetFileName(file)));
                    }
                }
            }
        }

        /// <summary>
        /// Reads list files (xls, xlsx or csv) whose configured columns hold URLs, downloads each
        /// well-formed absolute URL and stores it under the URL's path. A failure on a single URL
        /// is reported through fileException instead of being thrown, so the job goes on.
        /// </summary>
        internal class UrlListTransferrer : Transferrer
        {
            /// <summary>
            /// Downloads a URL as a stream. It defaults to the shared HttpClient's GetStreamAsync
            /// and can be replaced through the constructor.
            /// </summary>
            private readonly Func<string, Task<Stream>> getStreamFromUrlAsync;
            /// <summary>
            /// Turns a list file's stream and name into a DataTable.
            /// </summary>
            private readonly Func<Stream, string, DataTable> parser;
            /// <summary>
            /// Names of the columns whose cells are read as URLs, visited in this order for every
            /// row.
            /// </summary>
            private readonly string[] urlColumns;
            /// <summary>
            /// Receives the URL and the error for every URL that is skipped.
            /// </summary>
            private readonly Action<string, Exception> fileException;

            /// <remarks>
            /// <see cref="HttpClient"/> can only connect to URIs with the schemes 'http' and 'https'.
            /// </remarks>
            private static readonly HttpClient HttpClient = new();

            /// <summary>
            /// True while Transfer is being enumerated, so malformed cells are reported during the
            /// upload pass and not again during the naming pass.
            /// </summary>
            private bool isTransferring;

            public UrlListTransferrer(
                bool unzipFiles,
                Func<string, Stream> getFile,
                Func<Stream, string, DataTable> parser,
                string[] urlColumns,
                Action<string, Exception> fileException,
                Func<string, Task<Stream>> getStreamFromUrlAsync = null) : base(unzipFiles, getFile)
            {
                this.parser = parser;
                this.urlColumns = urlColumns;
                this.fileException = fileException;
                // Without a custom download function, every instance shares the one static
                // HttpClient.
                this.getStreamFromUrlAsync = getStreamFromUrlAsync ?? HttpClient.GetStreamAsync;
            }

            /// <summary>
            /// Yields a (column, URL) pair for every row and configured column of a list file,
            /// keeping only absolute well-formed URIs. The result is lazy, so the Where filter and
            /// its reporting run when the caller enumerates it.
            /// </summary>
            private IEnumerable<(string ColumnName, string Uri)> ExtractUrlsFromListFile(
                Func<Stream> getStream,
                string name)
            {
                DataTable data;

                // The extension match is exact and case-sensitive, so 'LIST.CSV' or any other type
                // gives no URLs rather than an error.
                switch (Path.GetExtension(name))
                {
                    case ".xls":
                    case ".xlsx":
                    case ".csv":
                        // The stream is opened only for a supported extension and is disposed once
                        // the parser returns.
                        using (var stream = getStream())
                        {
                            data = this.parser(stream, name);
                        }

                        break;
                    default:
                        return [];
                }

                var sourceColumns = this.urlColumns.Select(column => data.Columns[column]).ToArray();

                // Each row gives one pair per configured column, so two columns over three rows
                // give six candidates. Blank cells fail the check and are dropped without a
                // report.
                return data.AsEnumerable().SelectMany(row => sourceColumns.Select(column => (column.ColumnName, row[column].ToString()))).Where(tuple =>
                {
                    var (columnName, uri) = tuple;
                    var isWellFormedUri = Uri.IsWellFormedUriString(
                        uri,
                        UriKind.Absolute);

                    if (!isWellFormedUri && this.isTransferring && !string.IsNullOrWhiteSpace(uri))
                    {
                        this.fileException(
                            uri,
                            new ArgumentException(
                                $"The {columnName} column has a value {uri}, which isn't well-formed by attempting to construct a URI."));
                    }

                    return isWellFormedUri;
                });
            }

            /// <summary>
            /// Hook for subclasses to rewrite the path taken from a URL; the base keeps it
            /// unchanged.
            /// </summary>
            public virtual string ModifyPath(string columnName, string urlPath) => urlPath;

            /// <summary>
            /// Must produce the same names that Transfer later passes to nameToKey: the URL's
            /// absolute path without its leading slash, passed through ModifyPath.
            /// </summary>
            public override IEnumerable<string> GetAllDestinationNames(IEnumerable<string> sourceFilePaths)
            {
                foreach (var sourceFilePath in sourceFilePaths)
                {
                    if (UnzipFiles && sourceFilePath.EndsWithIgnoreCase(".zip"))
                    {
                        using (var archiveStream = GetFile(sourceFilePath))
                        using (var archive = new ZipArchive(archiveStream, ZipArchiveMode.Read))
                        {
                            foreach (var entry in archive.Entries)
                            {
                                foreach (var (column, urlPath) in ExtractUrlsFromListFile(entry.Open, entry.Name))
                                {
                                    yield return ModifyPath(column, new Uri(urlPath).AbsolutePath.Substring(1));
                                }
                            }
                        }

                        // A zip with unzipping on is handled only through its entries; the archive
                        // itself is never read as a list.
                        continue;
                    }

                    foreach (var (column, urlPath) in ExtractUrlsFromListFile(() => GetFile(sourceFilePath),
                                 Path.GetFileName(sourceFilePath)))
                    {
                        yield return ModifyPath(column, new Uri(urlPath).AbsolutePath.Substring(1));
                    }
                }
            }

            /// <summary>
            /// Yields one Upload per URL found in the list files, with the key already passed
            /// through ModifyPath. nameToKey adds the destination prefix inside Upload.
            /// </summary>
            protected override IEnumerable<Task> Transfer(
                IEnumerable<string> sourceFilePaths,
                Func<PutObjectRequest, CancellationToken, Task<PutObjectResponse>> putObjectAsync,
                Func<string, string> nameToKey,
                string bucketName)
            {
                // Downloads the URL into memory and puts it to S3, and each stage has its own six
                // attempts. Final failures of either stage go to fileException instead of being
                // thrown.
                async Task Upload(string url, string key)
                {
                    var attempt = 0;

                    using var memory = new MemoryStream();

                    // Load entire files into memory to avoid calling S3's PutRequest API more than once for each file
                    // because https://github.com/aws/aws-sdk-net/issues/573#issuecomment-262453193 and the following
                    // comments of 'aws/aws-sdk-net' indicate the situation won't change very soon. Although those
                    // comments may be a bit outdated (they're dated 2017), setting
                    // <see cref="PutObjectRequest.UseChunkEncoding"/> to 'true' has no effect. This trick already seems
                    // to be being used for other situations as well as
                    // https://github.com/aws/aws-sdk-net/issues/2086#issuecomment-2248705527 for
                    // <see cref="GetObjectRequest"/>.

                    while (true)
                    {
                        ++attempt;
                        // Clears bytes left by a failed partial download so that each retry starts
                        // from an empty buffer.
                        memory.SetLength(0);

                        try
                        {
                            using (var source = await getStreamFromUrlAsync(url))
                            {
                                var buffer = new byte[16 * 1024];
                                int read;

                                while ((read = await source.ReadAsync(buffer, 0, buffer.Length)) > 0)
                                {
                                    await memory.WriteAsync(buffer, 0, read);
                                }

                                // Leaves the retry loop once the full body has been copied.
                                break;
                            }
                        }
                        catch (FileNotFoundException exception)
                        {
                            // A FileNotFoundException is reported at once, without a retry, and
                            // the URL is skipped.
                            fileException(url, exception);
                            return;
                        }
                        catch (Exception) when (attempt <= 5)
                        {
                            // Other download errors wait 1 to 5 seconds on attempts 1 to 5. The
                            // sixth failure falls to the next catch, which reports the URL and
                            // skips it.
                            await Task.Delay(attempt * 1000);
                        }
                        catch (Exception exception)
                        {
                            fileException(url, exception);
                            return;
                        }
                    }

                    // The put stage counts its own attempts from zero again.
                    attempt = 0;

                    // Retry a few times in case the PutRequest has intermittent issues.

                    while (true)
                    {
                        ++attempt;

                        try
                        {
                            var response = await putObjectAsync(
                                new PutObjectRequest
                                {
                                    BucketName = bucketName, Key = nameToKey(key), InputStream = memory
                                },
                                default);

                            // Ambiguous is 300, so any 3xx, 4xx or 5xx response counts as a
                            // failure. Attempts 1 to 5 wait and retry, and the sixth is reported
                            // without throwing.
                            if (response.HttpStatusCode >= HttpStatusCode.Ambiguous)
                            {
                                if (attempt <= 5)
                                {
                                    await Task.Delay(attempt * 1000);
                                    continue;
                                }

                                fileException(url,
                                    new Exception(
                                        $"S3 server returned {response.HttpStatusCode} status code."));
                            }

                            return;
                        }
                        catch (Exception) when (attempt <= 5)
                        {
                            await Task.Delay(attempt * 1000);
                        }
                        catch (Exception exception)
                        {
                            fileException(url, exception);
                            return;
                        }
                    }
                }

                // Set when enumeration of this iterator first begins, so malformed URLs are
                // reported from this point on.
                isTransferring = true;

                foreach (var sourceFilePath in sourceFilePaths)
                {
                    if (UnzipFiles && sourceFilePath.EndsWithIgnoreCase(".zip"))
                    {
                        using var stream = GetFile(sourceFilePath);
                        using var archive = new ZipArchive(stream, ZipArchiveMode.Read);

                        foreach (var entry in archive.Entries)
                        {
                            foreach (var (key, url) in ExtractUrlsFromListFile(
                                         entry.Open,
                                         entry.Name))
                            {
                                yield return Upload(url, ModifyPath(key, new Uri(url).AbsolutePath.Substring(1)));
                            }
                        }
                    }
                    else
                    {
                        foreach (var (key, url) in ExtractUrlsFromListFile(() => GetFile(sourceFilePath),
                                     Path.GetFileName(sourceFilePath)))
                        {
                            yield return Upload(url, ModifyPath(key, new Uri(url).AbsolutePath.Substring(1)));
                        }
                    }
                }

                // Runs only after the last source has been drawn.
                isTransferring = false;
            }
        }

        /// <summary>
        /// Puts each configured URL column's downloads into that column's folder, keeping only the
        /// last segment of the URL path.
        /// </summary>
        internal sealed class UrlListWithPathConfigurationTransferrer : UrlListTransferrer
        {
            /// <summary>
            /// Maps a column name to its target folder, as built from the Small, Medium, Large and
            /// Document settings.
            /// </summary>
            private readonly IDictionary<string, string> columnToPath;

            public UrlListWithPathConfigurationTransferrer(
                bool unzipFiles,
                Func<string, Stream> getFile,
                Func<Stream, string, DataTable> parser,
                string[] urlColumns,
                IDictionary<string, string> columnToPath,
                Action<string, Exception> fileException,
                Func<string, Task<Stream>> getStreamFromUrlAsync = null)
                : base(unzipFiles, getFile, parser, urlColumns, fileException, getStreamFromUrlAsync)
            {
                this.columnToPath = columnToPath;
            }

            /// <summary>
            /// For example, a column mapped to 'small' with the path 'img/2x/a.jpg' gives
            /// 'small/a.jpg'. A column without a folder keeps the full URL path.
            /// </summary>
            public override string ModifyPath(string columnName, string urlPath)
            {
                if (!this.columnToPath.TryGetValue(columnName, out var path))
                {
                    return base.ModifyPath(columnName, urlPath);
                }

                // A path with no '/' comes back whole from Split and Last.
                var uriName = urlPath.Split('/').Last();

                return $"{path}/{uriName}";
            }
        }
    }
}
