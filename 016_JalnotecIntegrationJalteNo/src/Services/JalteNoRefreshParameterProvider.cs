/*
 * Supplies the settings a refresh job runs with: page size, status filter, earliest published date
 * and environment name. Each value comes from the job definition, the job's own parameters or
 * application settings, with a fixed fallback when these are missing or invalid.
 */
using System;
using System.Linq;

using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.JalteNo.Interfaces;
using Jalnotec.Integration.WebService.SystemSettings;

namespace Jalnotec.Integration.JalteNo.Services
{
    public class JalteNoRefreshParameterProvider : IJalteNoRefreshParameterProvider, IDependency
    {
        private readonly IntegrationGeneralSettings integrationGeneralSettings;

        public JalteNoRefreshParameterProvider(IntegrationGeneralSettings integrationGeneralSettings)
        {
            this.integrationGeneralSettings = integrationGeneralSettings;
        }

        /// <summary>
        /// The job's RefreshBatchSize wins when positive, then the general ProcessingBatchSize,
        /// then 50. Example: 0 and 200 gives 200; 0 and 0 gives 50.
        /// </summary>
        public int GetPageSize(IntegrationJob integrationJob)
        {
            if (integrationJob.JobDefinition.RefreshBatchSize <= 0)
            {
                if (this.integrationGeneralSettings.ProcessingBatchSize <= 0)
                {
                    return 50;
                }

                return this.integrationGeneralSettings.ProcessingBatchSize;
            }

            return integrationJob.JobDefinition.RefreshBatchSize;
        }

        /// <summary>
        /// The Status parameter is matched by name case-insensitively; a missing or empty value
        /// yields defaultStatus.
        /// </summary>
        public string GetStatus(IntegrationJob integrationJob, string defaultStatus)
        {
            var integrationJobParameter = integrationJob.IntegrationJobParameters.FirstOrDefault(o => o.JobDefinitionParameter.Name.Equals("Status", StringComparison.OrdinalIgnoreCase));
            if (integrationJobParameter == null)
            {
                return defaultStatus;
            }

            var value = integrationJobParameter.Value;
            if (string.IsNullOrEmpty(value))
            {
                value = defaultStatus;
            }

            return value;
        }

        /// <summary>
        /// Returns the literal text "null" when the job has no LookbackDays parameter. Otherwise
        /// returns the current date minus that many days as yyyy-MM-dd; an unparsable value counts
        /// as 0 days, giving today.
        /// </summary>
        public string GetEarliestPublishedDate(IntegrationJob integrationJob)
        {
            var integrationJobParameter = integrationJob.IntegrationJobParameters.FirstOrDefault(o => o.JobDefinitionParameter.Name.Equals("LookbackDays", StringComparison.OrdinalIgnoreCase));
            if (integrationJobParameter == null)
            {
                return "null";
            }

            int.TryParse(integrationJobParameter.Value, out var lookbackDays);
            var dateTimeOffset = DateTimeProvider.Current.Now;
            dateTimeOffset = dateTimeOffset.AddDays(-lookbackDays);
            return dateTimeOffset.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// A blank Environment setting is reported as "Other".
        /// </summary>
        public string GetEnvironment()
        {
            var environment = AppSettingProvider.Current["Environment"];
            if (environment.IsBlank())
            {
                environment = "Other";
            }

            return environment;
        }
    }
}
