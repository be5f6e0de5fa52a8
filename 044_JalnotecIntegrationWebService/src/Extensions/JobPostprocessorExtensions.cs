/*
 * Gives job postprocessors three kinds of help: reading job parameters, dumping a failing data row
 * as XML into an error message, and choosing a batch size. Parameter lookups match the definition
 * parameter's name case-insensitively and fall back to the definition's default value when the
 * job's own value is blank. The batch size comes from the job definition when it is positive,
 * otherwise from the general integration settings, otherwise from the constant 100.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.SystemSettings;
using Jalnotec.Data.Entities;

namespace Jalnotec.Integration.WebService.Extensions
{
    public static class JobPostprocessorExtensions
    {
        /// <summary>
        /// Fallback batch size, used when neither the job definition nor the general settings give
        /// a positive value.
        /// </summary>
        public const int RefreshBatchSize = 100;

        public static string GetParameter(
            this IJobPostprocessor postprocessor,
            IntegrationJob integrationJob,
            string parameterName)
        {
            if (integrationJob.JobDefinition == null)
            {
                throw new ArgumentNullException(IntegrationMessages.IntegrationJobRequiredExceptionMessage);
            }

            var integrationJobParameter = integrationJob.IntegrationJobParameters
                .FirstOrDefault(o => o.JobDefinitionParameter.Name.EqualsIgnoreCase(parameterName));
            if (integrationJobParameter != null)
            {
                // A blank job value falls back to the definition default; for example, an empty
                // Value with default "50" returns "50".
                return !integrationJobParameter.Value.IsBlank()
                    ? integrationJobParameter.Value
                    : integrationJobParameter.JobDefinitionParameter.DefaultValue;
            }

            // A parameter absent from the job throws even if its definition has a default value.
            throw new ArgumentException("Required Parameter " + parameterName + " is missing.");
        }
        
        public static string AppendRowInError(this IJobPostprocessor postprocessor, DataRow row, string message)
        {
            using (var textWriter = new StringWriter())
            {
                // Cloning copies only the schema, so the single row can be imported into a fresh
                // table and written without the rest of the source table's rows.
                var dataSet = new DataSet("RowInError") { Tables = { row.Table.Clone() } };
                dataSet.Tables[0].ImportRow(row);
                dataSet.Tables[0].WriteXml(textWriter);

                // The row's XML follows the message after a blank line.
                message += Environment.NewLine + Environment.NewLine + textWriter;
            }

            return message;
        }

        // For retrieving parameter values from integration job and using them with the correct c# type.
        public static T GetParameter<T>(this IntegrationJob integrationJob, string parameterName, bool required = true)
        {
            if (integrationJob.JobDefinition == null)
            {
                throw new ArgumentNullException($"{nameof(integrationJob)}.{nameof(integrationJob.JobDefinition)}");
            }

            var integrationJobParameter = integrationJob.IntegrationJobParameters
                .FirstOrDefault(o => o.JobDefinitionParameter?.Name.EqualsIgnoreCase(parameterName) == true);
            if (integrationJobParameter == null && required)
            {
                throw new ArgumentException("Required Parameter " + parameterName + " is missing.");
            }

            if (integrationJobParameter == null && required == false)
            {
                return default;
            }

            // String-typed parameters keep their job value even when it is blank, so an empty
            // string is returned instead of the default. Other types fall back to the default when
            // blank. Convert.ChangeType does the conversion, for example "25" to int 25, and
            // throws on text that doesn't parse.
            return integrationJobParameter != null && (!integrationJobParameter.Value.IsBlank() || integrationJobParameter.JobDefinitionParameter.ValueType == "String")
                ? (T)Convert.ChangeType(integrationJobParameter.Value, typeof(T))
                : (T)Convert.ChangeType(integrationJobParameter.JobDefinitionParameter.DefaultValue, typeof(T));
        }

        public static int GetBatchSize(this IntegrationJob integrationJob)
        {
            // A null job or definition, or a size of zero or less, makes this comparison false,
            // and the general size is used.
            if (integrationJob?.JobDefinition?.RefreshBatchSize > 0)
                return integrationJob.JobDefinition.RefreshBatchSize;

            return GetGeneralBatchSize();
        }

        private static int GetGeneralBatchSize()
        {
            var settings = DependencyLocator.Current.GetInstance<IntegrationGeneralSettings>();
            // A non-positive setting counts as unset; for example, 0 gives 100.
            return settings.ProcessingBatchSize <= 0 ? RefreshBatchSize : settings.ProcessingBatchSize;
        }
    }
}
