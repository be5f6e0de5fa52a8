/*
 * Lists, reads, parses and moves flat files for one step of an integration job, using a file
 * provider and parser picked from the job and step. GetFiles returns matches both for the step's
 * file patterns and for copies already marked processed by this job number. A caller can then
 * rename a file to the processing name, parse it into a DataTable, and rename it to the processed
 * name, or send it to a BadFiles folder. The processing and processed suffixes both carry the job
 * number, so each job's marks are kept apart.
 */
using Jalnotec.WIS.Broker.Factories;
using Jalnotec.WIS.Broker.Interfaces;
using Jalnotec.WIS.Broker.Parsers;
using Jalnotec.WIS.Broker.WebIntegrationService;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Jalnotec.WIS.Broker.Services
{
    public class FlatFileService : IFlatFileService
    {
        protected readonly IntegrationJob IntegrationJob;
        protected readonly JobDefinitionStep JobDefinitionStep;
        protected readonly IFileProvider FileProvider;
        protected readonly FileParserBase FileParser;

        /// <summary>
        /// With JobNumber 42 this is ".42.processing"; the processed suffix below is
        /// ".42.processed".
        /// </summary>
        protected virtual string ProcessingFileExtension => string.Format(".{0}.processing", IntegrationJob.JobNumber);

        protected virtual string ProcessedFileExtension => string.Format(".{0}.processed", IntegrationJob.JobNumber);

        public FlatFileService(IntegrationJob integrationJob, JobDefinitionStep jobDefinitionStep)
        {
            IntegrationJob = integrationJob;
            JobDefinitionStep = jobDefinitionStep;
            // The fields must be assigned before these calls because the virtual factory methods
            // read IntegrationJob and JobDefinitionStep.
            FileProvider = GetFileProvider();
            FileParser = GetFileParser();
        }

        public virtual IEnumerable<string> GetFiles()
        {
            // FromClause holds comma-separated names or patterns; trimming lets "a.csv, b.csv"
            // yield "a.csv" and "b.csv".
            var fromFilePaths = JobDefinitionStep.FromClause.Split(',').Select(o => o.Trim()).ToList();

            // Each pattern also gets a processed variant, e.g. "a.csv" adds "a.csv.42.processed",
            // so files this job already finished are listed as well.
            fromFilePaths.AddRange(fromFilePaths.Select(o => o + ProcessedFileExtension).ToList());

            // The step's connection override wins over the job definition's connection; Distinct
            // drops paths matched by more than one pattern.
            return FileProvider.GetFiles((JobDefinitionStep.IntegrationConnectionOverride ?? IntegrationJob.JobDefinition.IntegrationConnection).Url, fromFilePaths).Distinct();
        }

        public virtual DataTable ParseFile(string fileName)
        {
            // The stream is disposed once the parser returns, so the parser must read it
            // completely before returning the table.
            using (var fileStream = FileProvider.GetFile(fileName))
            {
                return FileParser.ParseFile(fileStream, fileName);
            }
        }

        public virtual void MoveFile(string source, string destination)
        {
            FileProvider.MoveFile(source, destination);
        }

        public virtual string MoveFileToProcessing(string fileName)
        {
            // Files already marked processed are not renamed, and their name is returned
            // unchanged.
            if (fileName.EndsWith(ProcessedFileExtension))
            {
                return fileName;
            }

            var processingFileName = fileName + ProcessingFileExtension;
            MoveFile(fileName, processingFileName);
            return processingFileName;
        }

        public virtual string MoveFileToProcessed(string fileName)
        {
            if (fileName.EndsWith(ProcessedFileExtension))
            {
                return fileName;
            }

            // Removes a trailing processing suffix before adding the processed one, e.g.
            // "a.csv.42.processing" becomes "a.csv.42.processed".
            var processedFileName = Regex.Replace(fileName, ProcessingFileExtension + "$", string.Empty);
            processedFileName += ProcessedFileExtension;
            MoveFile(fileName, processedFileName);
            return processedFileName;
        }

        public virtual void MoveFileToBadFilesFolder(string fileName)
        {
            // GetDirectoryName returns null for a root path, and then the file is left where it
            // is.
            var rootPath = Path.GetDirectoryName(fileName);
            if (rootPath == null)
            {
                return;
            }

            // The BadFiles folder sits beside the file, is created when missing, and the file
            // keeps its own name inside it.
            var destinationPath = FileProvider.CombinePaths(rootPath, "BadFiles");

            if (!FileProvider.FolderExists(destinationPath))
            {
                FileProvider.CreateFolder(destinationPath);
            }

            MoveFile(fileName, FileProvider.CombinePaths(destinationPath, Path.GetFileName(fileName)));
        }

        protected virtual IFileProvider GetFileProvider()
        {
            return FileProviderFactory.GetFileProvider(JobDefinitionStep.IntegrationConnectionOverride ?? IntegrationJob.JobDefinition.IntegrationConnection);
        }

        protected virtual FileParserBase GetFileParser()
        {
            return new FileParserGemBox(IntegrationJob, JobDefinitionStep);
        }
    }
}
