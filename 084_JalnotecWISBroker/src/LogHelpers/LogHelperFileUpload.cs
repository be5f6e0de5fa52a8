/*
 * Turns file-upload events into log messages through the inherited LogInfo, LogDebug and LogError
 * helpers, each method at a fixed level. The site connection and integration job are only passed
 * on to the base class. A run starts with the count of files found, logs a start and a finish or
 * error for each upload, then logs deletions.
 */
using Jalnotec.Integration.Enums;
using Jalnotec.WIS.Broker.WebIntegrationService;

namespace Jalnotec.WIS.Broker.LogHelpers
{
    public class LogHelperFileUpload : LogHelperBase
    {
        public LogHelperFileUpload(SiteConnection siteConnection, IntegrationJob integrationJob) : base(siteConnection, integrationJob)
        {
        }

        public void LogFilesFoundMessage(int fileCount)
        {
            LogInfo(string.Format("Found {0} files to transfer.", fileCount));
        }

        public void LogFileUploadStart(string sourceFileName, string destinationFileName)
        {
            LogDebug($"Uploading file {sourceFileName} to server at the destination path {destinationFileName}.");
        }

        public void LogFileUploadFinish(string sourceFileName)
        {
            LogDebug($"Successfully uploaded file: {sourceFileName}");
        }

        /// <summary>
        /// The status code is taken as a string and put into the message as given, with no check on
        /// its value.
        /// </summary>
        public void LogFileUploadError(string sourceFileName, string statusCode)
        {
            LogError($"Unable to upload file: {sourceFileName} Status Code: {statusCode}");
        }

        public void LogDeletingFileStart(string sourceFileName)
        {
            LogDebug($"Deleting file: {sourceFileName}");
        }

        public void LogDeletingFileException(string sourceFileName, string message)
        {
            LogError($"Exception occurred while deleting file ({sourceFileName}): {message}");
        }
    }
}
