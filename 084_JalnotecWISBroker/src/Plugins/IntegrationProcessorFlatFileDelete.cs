/*
 * Deletes files in a flat-file connection's directory that match the comma-separated patterns in a
 * job step's FromClause, and always returns an empty DataSet. Execute creates the job logger,
 * rejects connections whose type name is not FlatFile, then passes control to GetFiles and then
 * DeleteFiles. GetFiles checks each pattern, expands the valid ones through the injected finder,
 * and logs a per-pattern count at a level set by the step's error-handling setting. The logger
 * field is assigned only in Execute and is read by every other method, so they rely on Execute
 * running first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Integration.Enums;
using Jalnotec.Common.Extensions;

namespace Jalnotec.WIS.Broker.Plugins
{
	using Jalnotec.WIS.Broker.Interfaces;
	using Jalnotec.WIS.Broker.WebIntegrationService;

	public class IntegrationProcessorFlatFileDelete : IIntegrationProcessor
	{
		/// <summary>
		/// Expands one pattern against the connection's Url directory; supplied by the constructor
		/// and used only in GetFiles.
		/// </summary>
		private FileFinder fileFinder;
		/// <summary>
		/// Replaced on every Execute call; calling the other methods before Execute would
		/// dereference null.
		/// </summary>
		protected IIntegrationJobLogger JobLogger;

		public IntegrationProcessorFlatFileDelete(FileFinder fileFinder)
		{
			this.fileFinder = fileFinder;
		}

		public virtual DataSet Execute(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep)
		{
            this.JobLogger = new IntegrationJobLogger(siteConnection, integrationJob);

			var integrationConnection = integrationJob.JobDefinition.IntegrationConnection;
			// The type is matched by the enum's name string, so the stored TypeName must equal
			// "FlatFile" exactly.
			if (integrationConnection.TypeName != IntegrationConnectionType.FlatFile.ToString())
			{
				this.JobLogger.Error("Cannot archive files unless the connection is of type FlatFile.");
				return new DataSet();
			}

			// determine which files we need to delete
			var files = this.GetFiles(integrationJob, jobStep, integrationConnection);

            // delete
            var deletedFiles = this.DeleteFiles(files);
            this.JobLogger.Info(string.Format("Deleted {0} files.", deletedFiles));

			return new DataSet();
		}

		protected virtual void LogFilesFoundMessage(JobDefinitionStep jobStep, string filePattern, int fileCount)
		{
			string message = (fileCount == 0) ? "No files found matching '" + filePattern + "'" : string.Format("Found {0} files matching '{1}'", fileCount, filePattern);

			if (fileCount == 0)
			{
				// A zero count is logged at the level named by the step: Error, Warning or Ignore
				// (logged as Info).
				var errorHandling = jobStep.FlatFileErrorHandling;
				if (errorHandling.IsBlank())
				{
					// A blank setting falls back to Warning.
					errorHandling = LookupErrorHandlingType.Warning.ToString();
				}

				var errorHandlingEnum = errorHandling.EnumParse<LookupErrorHandlingType>();
				switch (errorHandlingEnum)
				{
					case LookupErrorHandlingType.Error:
						this.JobLogger.Error(message);
						return;
					case LookupErrorHandlingType.Warning:
						this.JobLogger.Warn(message);
						return;
					case LookupErrorHandlingType.Ignore:
						this.JobLogger.Info(message);
						return;
					// Any parsed value other than the three named cases is logged as a warning.
					default:
						this.JobLogger.Warn(message);
						return;
				}
			}

			this.JobLogger.Info(message);
		}

		protected virtual List<string> GetFiles(IntegrationJob integrationJob, JobDefinitionStep jobStep, IntegrationConnection integrationConnection)
		{
			List<string> files = new List<string>();
			// Patterns are split on commas and trimmed, so "a.csv, b*.txt" gives "a.csv" and
			// "b*.txt"; a trailing comma yields an empty entry, which the first check below
			// rejects.
			var filePatterns = jobStep.FromClause.Split(',').Select(o =>o.Trim()).ToList();
			foreach (string filePattern in filePatterns)
			{
				string fileName = Path.GetFileName(filePattern);

				if (fileName == null || fileName.IsBlank())
				{
					this.JobLogger.Error("Found invalid file pattern (" + filePattern + ").  This file pattern will not be processed.");
				}
				else if (fileName.StartsWith("*.") || fileName.EndsWith(".*") || filePattern.StartsWith(@"..\") || filePattern.StartsWith(@".\") || filePattern.StartsWith("../") || filePattern.StartsWith("./"))
				{
					this.JobLogger.Error("Found invalid file pattern (" + filePattern + ").  This file pattern will not be processed.");
				}
				else if (Path.IsPathRooted(filePattern))
				{
                    this.JobLogger.Error("Only file patterns under the integration connection directory are allowed. " + filePattern + " contains directory information.");
                }
				else
				{
					// The finder is given a single pattern at a time so that each pattern gets its
					// own found-count message.
					var filesMatchingPattern = new List<string> { filePattern };
					var matchedFiles = fileFinder.GetFiles(integrationConnection.Url, filesMatchingPattern).ToList();
					this.LogFilesFoundMessage(jobStep, filePattern, matchedFiles.Count);
					// A file matched by two patterns is added twice here; DeleteFiles removes the
					// duplicates.
					files.AddRange(matchedFiles);
				}
			}
			return files;
		}

		protected virtual int DeleteFiles(List<string> files)
		{
            int deletedFiles = 0;
			// Distinct makes a file that several patterns matched count as only one deletion.
			foreach(string file in files.Distinct())
			{
				try
				{
					File.Delete(file);
				}
				catch(IOException ioex)
				{
					// Only IOException is caught and skipped; any other exception from File.Delete
					// ends the loop and leaves Execute.
					this.JobLogger.Warn("Exception " + ioex.Message + " occurred trying to access file " + file + ", skipping this file");
					continue;
				}
				// Counted only when File.Delete returned without throwing.
				deletedFiles++;
			}
            return deletedFiles;
		}
	}
}
