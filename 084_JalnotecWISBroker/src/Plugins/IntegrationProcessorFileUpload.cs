/*
 * Uploads files from a connection's source directory to the site's Web API as multipart PUT
 * requests, optionally unzipping archives first and deleting sources afterwards. Execute stores
 * the site connection, job and step in fields, builds the logger, the file provider and an
 * authenticated HttpClient, then parses the job parameters, finds matching files and uploads them.
 * The fields must be set in that order because GetFileProvider, GetWebApiClientSession and
 * ParseParameters read them, and GetParameterValue logs through LogHelper. While a zip's entries
 * upload, two flags shared by UnzipAndUploadFile and UploadStream move deletion from each entry to
 * the zip itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using Jalnotec.Common;
using Jalnotec.Integration.Enums;
using Jalnotec.WIS.Broker.Factories;
using Jalnotec.WIS.Broker.Interfaces;
using Jalnotec.WIS.Broker.LogHelpers;
using Jalnotec.WIS.Broker.WebIntegrationService;

namespace Jalnotec.WIS.Broker.Plugins {
  public class IntegrationProcessorFileUpload : IIntegrationProcessor {
    /// <summary>
    /// Set by Execute and read by the other members, so they hold the values of the latest run.
    /// </summary>
    protected SiteConnection SiteConnection;
    protected IntegrationJob IntegrationJob;
    protected JobDefinitionStep JobDefinitionStep;
    protected LogHelperFileUpload LogHelper;

    /// <summary>
    /// Both are created in Execute before any file work; HttpClient comes from a session that has
    /// already logged in to the Web API.
    /// </summary>
    protected IFileProvider FileProvider;
    protected HttpClient HttpClient;

    // Set while the entries of a zip are uploaded, so the zip itself, not the entry paths, is deleted
    // once none of its entries failed.
    private bool uploadingZipEntries;
    private bool zipEntryUploadFailed;

    public virtual DataSet Execute(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobDefinitionStep) {
      SiteConnection = siteConnection;
      IntegrationJob = integrationJob;
      JobDefinitionStep = jobDefinitionStep;
      LogHelper = new LogHelperFileUpload(siteConnection, integrationJob);

      FileProvider = GetFileProvider();
      HttpClient = GetWebApiClientSession().GetClient();

      // Parameters are parsed after the client is authenticated, so a login failure throws before
      // any parameter problem is reported.
      var fileUploadParameter = ParseParameters();
      var sourceFilePaths = GetSourceFilePaths(fileUploadParameter);
      // Count() runs the query once to log the total, and UploadFiles walks it again.
      LogHelper.LogFilesFoundMessage(sourceFilePaths.Count());
      UploadFiles(fileUploadParameter, sourceFilePaths);

      return new DataSet();
    }

    protected virtual IEnumerable<string> GetSourceFilePaths(FileUploadParameter fileUploadParameter) {
      // Masks may be split by pipes or commas, with empty pieces dropped and spaces trimmed:
      // "*.csv | *.txt,,*.xml" gives three masks.
      var maskArray = fileUploadParameter.SourceMask.Split(new[] { '|', ',' }, StringSplitOptions.RemoveEmptyEntries)
        .Select(o => o.Trim()).ToList();

      var result = FileProvider.GetFiles(fileUploadParameter.SourceDirectory, maskArray);

      // Distinct drops any path returned more than once, such as a file matching two masks, so it
      // is not uploaded twice.
      return result.Distinct();
    }

    protected virtual void UploadFiles(FileUploadParameter fileUploadParameter, IEnumerable<string> sourceFilePaths) {
      foreach (var sourceFilePath in sourceFilePaths) {
        // A zip is unpacked only when UnzipFiles is true; otherwise it is uploaded as it is, like
        // any other file.
        if (ShouldDecompressFile(fileUploadParameter, sourceFilePath)) {
          UnzipAndUploadFile(fileUploadParameter, sourceFilePath);
        }
        else {
          UploadStream(fileUploadParameter, FileProvider.GetFile(sourceFilePath), sourceFilePath);
        }
      }
    }

    protected virtual bool ShouldDecompressFile(FileUploadParameter fileUploadParameter, string sourceFilePath) {
      // The .zip check ignores case, so "DATA.ZIP" is unzipped too.
      return fileUploadParameter.UnzipFiles && sourceFilePath.EndsWithIgnoreCase(".zip");
    }

    protected virtual void UnzipAndUploadFile(FileUploadParameter fileUploadParameter, string sourceFilePath) {
      // Reset for each zip so a failed upload earlier in the run does not keep this zip from being
      // deleted.
      uploadingZipEntries = true;
      zipEntryUploadFailed = false;
      using (var stream = FileProvider.GetFile(sourceFilePath)) {
        using (var archive = new ZipArchive(stream)) {
          foreach (var entry in archive.Entries) {
            // Entries with a blank name, which are folder entries, are skipped.
            if (entry.Name.IsBlank()) {
              continue;
            }

            // Only the entry's file name is joined to the source directory, so folders inside the
            // zip are dropped from the destination path.
            var combinedPath = FileProvider.CombinePaths(fileUploadParameter.SourceDirectory, entry.Name);
            UploadStream(fileUploadParameter, entry.Open(), combinedPath);
          }
        }
      }

      uploadingZipEntries = false;
      // The zip is deleted only if no entry upload got a non-OK status, and DeleteSourceFile still
      // does nothing unless deletion is switched on.
      if (!zipEntryUploadFailed) {
        DeleteSourceFile(fileUploadParameter, sourceFilePath);
      }
    }

    protected virtual void UploadStream(FileUploadParameter fileUploadParameter, Stream stream, string sourceFilePath) {
      var destinationFilePath = GetDestinationFilePath(fileUploadParameter, sourceFilePath);

      // Disposing the form content also disposes the stream content inside it, which closes the
      // stream passed in.
      using (var content = new MultipartFormDataContent()) {
        AddDestinationDirectoryToFormContent(content, destinationFilePath);
        AddFileToFormContent(content, stream, destinationFilePath);

        LogHelper.LogFileUploadStart(sourceFilePath, destinationFilePath);
        // Result blocks until the PUT finishes; an exception from the request is not caught here
        // and stops the remaining uploads.
        var response = HttpClient.PutAsync(fileUploadParameter.RemoteServerUrl, content).Result;
        // Only 200 counts as success; a 201 or 204 is logged as an error, keeps the source file
        // and, during a zip, keeps the zip.
        if (response.StatusCode != HttpStatusCode.OK) {
          LogHelper.LogFileUploadError(sourceFilePath, response.StatusCode.ToString());
          zipEntryUploadFailed = true;
        }
        else {
          LogHelper.LogFileUploadFinish(sourceFilePath);
          // For unzipped files this path is the made-up entry path under the source directory, so
          // the zip itself is deleted once all of its entries are uploaded instead.
          if (!uploadingZipEntries) {
            DeleteSourceFile(fileUploadParameter, sourceFilePath);
          }
        }
      }
    }

    /// <summary>
    /// A delete failure is logged and swallowed, so the remaining files still upload.
    /// </summary>
    protected virtual void DeleteSourceFile(FileUploadParameter fileUploadParameter, string sourceFilePath) {
      if (!fileUploadParameter.DeleteSourceFilesOnCopy) {
        return;
      }

      LogHelper.LogDeletingFileStart(sourceFilePath);
      try {
        FileProvider.DeleteFile(sourceFilePath);
      }
      catch (Exception ex) {
        LogHelper.LogDeletingFileException(sourceFilePath, ex.Message);
      }
    }

    /// <summary>
    /// Keeps the file's path relative to the source directory under the destination directory, so a
    /// file in a subfolder of the source lands in the same subfolder of the destination.
    /// </summary>
    protected virtual string GetDestinationFilePath(FileUploadParameter fileUploadParameter, string sourceFilePath) {
      var relativePath = FileProvider.GetRelativePath(fileUploadParameter.SourceDirectory, sourceFilePath);
      return FileProvider.CombinePaths(fileUploadParameter.DestinationDirectory, relativePath);
    }

    protected virtual void AddDestinationDirectoryToFormContent(MultipartFormDataContent content,
      string destinationFilePath) {
      var directory = Path.GetDirectoryName(destinationFilePath);

      // The server gets the target folder as a separate form field named DestinationDirectory.
      content.Add(new StringContent(directory), "DestinationDirectory");
    }

    protected virtual void AddFileToFormContent(MultipartFormDataContent content, Stream stream,
      string destinationFilePath) {
      var fileName = Path.GetFileName(destinationFilePath);

      var fileContent = new StreamContent(stream);
      // The file name is percent-escaped for both filename and filename*, so "my file.csv" is sent
      // as "my%20file.csv".
      fileContent.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment") {
        FileName = Uri.EscapeDataString(fileName),
        FileNameStar = Uri.EscapeDataString(fileName)
      };

      content.Add(fileContent);
    }

    protected virtual IFileProvider GetFileProvider() {
      return FileProviderFactory.GetFileProvider(IntegrationJob.JobDefinition.IntegrationConnection);
    }

    protected virtual WebApiClientSession GetWebApiClientSession() {
      // Proxy credentials are used only when a proxy user name is set; with no proxy URL the host
      // is empty and the port 0.
      var webApiClient = new WebApiClientSession(SiteConnection.Url.AbsoluteUri,
        !SiteConnection.ProxyUserName.IsBlank(),
        SiteConnection.ProxyUrl?.Host ?? string.Empty,
        SiteConnection.ProxyUrl?.Port ?? 0,
        SiteConnection.ProxyUserName,
        SiteConnection.ProxyPassword);

      // A failed login throws with the user name in the message, ending Execute before any file is
      // read.
      var isAuthenticated = webApiClient.AuthenticateClient(SiteConnection.UserName, SiteConnection.Password);
      if (!isAuthenticated) {
        throw new Exception("Failed to authenticate to Web API with user: " + SiteConnection.UserName);
      }

      return webApiClient;
    }

    /// <summary>
    /// Holds the parsed job parameters; RemoteServerUrl is already the full URL built from the site
    /// address.
    /// </summary>
    protected class FileUploadParameter {
      public string RemoteServerUrl { get; set; }
      public string SourceDirectory { get; set; }
      public string SourceMask { get; set; }
      public string DestinationDirectory { get; set; }

      public bool DeleteSourceFilesOnCopy { get; set; }

      public bool UnzipFiles { get; set; }
    }

    private FileUploadParameter ParseParameters() {
      var jobParameters = IntegrationJob.IntegrationJobParameters;
      // A job with no parameters at all fails at once; otherwise each parameter is looked up by
      // name below.
      if (jobParameters == null || jobParameters.Length == 0) {
        throw new ArgumentException
          ("No job parameters defined. 'SourceDirectory', 'SourceMask', and 'DestinationDirectory' are all required parameters");
      }

      var unzipFilesValue = GetParameterValue(jobParameters, "UnzipFiles",
        "Unable to find job definition parameter 'UnzipFiles'. This is a parameter used to indicate if the source files should be unzipped before they're transferred to the server.",
        IntegrationJobLogType.Warn);

      var unzipFiles = false;
      // A missing or blank UnzipFiles means false; any other text that bool.TryParse rejects
      // throws. "True" parses, since TryParse ignores case.
      if (!unzipFilesValue.IsBlank() && !bool.TryParse(unzipFilesValue, out unzipFiles)) {
        throw new ArgumentException(
          "Unable to parse job definition parameter 'UnzipFiles'. This parameter must be set to either 'true' or 'false'");
      }

      var deleteSourceFilesOnCopyValue = GetParameterValue(jobParameters, "DeleteSourceFilesOnCopy",
        "Unable to find job definition parameter 'DeleteSourceFilesOnCopy'. This is a parameter used to indicate if the source files should be deleted once they're transferred to the server.",
        IntegrationJobLogType.Warn);

      var deleteSourceFilesOnCopy = false;
      // Same rule as UnzipFiles: blank means false, unparseable text throws.
      if (!deleteSourceFilesOnCopyValue.IsBlank() &&
          !bool.TryParse(deleteSourceFilesOnCopyValue, out deleteSourceFilesOnCopy)) {
        throw new ArgumentException(
          "Unable to parse job definition parameter 'DeleteSourceFilesOnCopy'. This parameter must be set to either 'true' or 'false'");
      }

      var connectionType = IntegrationJob.JobDefinition.IntegrationConnection.TypeName?.Trim();
      var sourceDirectory = GetParameterValue(jobParameters, "SourceDirectory",
        "Unable to find job definition parameter 'SourceDirectory'. This is a required parameter used to indicate what directory to find files to be transferred.");
      // A blank or missing SourceDirectory falls back to the connection's ArchiveFolder for an
      // Sftp connection and to its Url for any other type; the fallback must itself be non-blank.
      if (sourceDirectory.IsBlank()) {
        sourceDirectory = connectionType.EqualsIgnoreCase("Sftp")
          ? IntegrationJob.JobDefinition.IntegrationConnection.ArchiveFolder
          : IntegrationJob.JobDefinition.IntegrationConnection.Url;
      }

      if (sourceDirectory.IsBlank()) {
        throw new ArgumentException("Job definition parameter 'SourceDirectory' is blank. This is a required parameter.");
      }

      var sourceMask = GetParameterValue(jobParameters, "SourceMask",
        "Unable to find job definition parameter 'SourceMask'. This is a required parameter used to indicate which files will be transferred.");
      // SourceMask has no fallback, so a blank or missing value throws.
      if (sourceMask.IsBlank()) {
        throw new ArgumentException("Job definition parameter 'SourceMask' is blank. This is a required parameter.");
      }

      var remoteServerUrl = GetParameterValue(jobParameters, "RemoteServerUrl",
        "Unable to find job definition parameter 'RemoteServerUrl'. This is an optional parameter used to indicate the URL to use on the server when uploading files.",
        IntegrationJobLogType.Warn);
      // The site URL, ending in one slash, is joined to the path as plain text, so the default
      // becomes "<site url>/api/v1/admin/userfiles"; a custom value must be relative and must not
      // start with a slash.
      remoteServerUrl = SiteConnection.UrlString.TrimEnd('/') + "/" + (remoteServerUrl.IsBlank()
        ? "api/v1/admin/userfiles"
        : remoteServerUrl);

      // A missing DestinationDirectory becomes an empty string, so files go to their relative path
      // alone.
      var destinationDirectory = GetParameterValue(jobParameters, "DestinationDirectory",
        "Unable to find job definition parameter 'DestinationDirectory'. This is a parameter used to indicate where the files will be transferred to relative to the site's 'UserFiles' directory.",
        IntegrationJobLogType.Warn) ?? string.Empty;

      return new FileUploadParameter {
        DeleteSourceFilesOnCopy = deleteSourceFilesOnCopy,
        SourceDirectory = sourceDirectory,
        SourceMask = sourceMask,
        RemoteServerUrl = remoteServerUrl,
        DestinationDirectory = destinationDirectory,
        UnzipFiles = unzipFiles
      };
    }

    /// <summary>
    /// Matches parameter names without regard to case and takes the first; a missing one is logged
    /// at the given level, Error unless stated, and returns null, which the callers check with
    /// IsBlank or ??.
    /// </summary>
    private string GetParameterValue(IEnumerable<IntegrationJobParameter> parameters, string parameterName,
      string notFoundMessage, IntegrationJobLogType logType = IntegrationJobLogType.Error) {
      var returnParameter = parameters.FirstOrDefault(p =>
        p.JobDefinitionParameter.Name.EqualsIgnoreCase(parameterName));

      if (returnParameter == null) {
        LogHelper.AddLogMessage(notFoundMessage, true, logType);
        return null;
      }

      return returnParameter.Value;
    }
  }
}
