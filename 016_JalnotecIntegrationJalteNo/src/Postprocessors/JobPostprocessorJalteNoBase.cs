/*
 * Loads the JalteNo integration connection whose id is in the connector settings, using a unit of
 * work from the supplied factory, and keeps both with the JalteNo API service for postprocessors
 * built on this class. The connection is resolved in the constructor, so a blank id or a missing
 * record fails construction with an ArgumentException. The job logger and integration job are set
 * later through properties.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.Attributes;
using Jalnotec.Integration.Enums;
using Jalnotec.Integration.JalteNo.Interfaces;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Integration;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;
using System;
using System.Data.SqlClient;

namespace Jalnotec.Integration.JalteNo.Postprocessors
{
    /// <summary>
    /// Shared setup for JalteNo postprocessors: one unit of work plus the configured JalteNo
    /// integration connection, resolved once at construction.
    /// </summary>
    public class JobPostprocessorJalteNoBase
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IntegrationConnection JalteNoIntegrationConnection;
        protected readonly IJalteNoApiService JalteNoApiService;

        /// <summary>
        /// Not set by the constructor; the establish-products postprocessor calls it without a null
        /// check, so it must be assigned before Execute runs.
        /// </summary>
        public IJobLogger JobLogger { get; set; }

        public JobPostprocessorJalteNoBase(
            IUnitOfWorkFactory unitOfWorkFactory,
            IJalteNoApiService jalteNoApiService,
            IntegrationConnectorSettings integrationConnectorSettings)
        {
            // The unit of work must be assigned before the connection lookup below, because that
            // lookup reads from its repository.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.JalteNoApiService = jalteNoApiService;
            this.JalteNoIntegrationConnection = GetJalteNoIntegrationConnection(integrationConnectorSettings);
        }

        /// <summary>
        /// Also set from outside; the establish-products postprocessor writes record counts to it
        /// after each chunk.
        /// </summary>
        public IntegrationJob IntegrationJob { get; set; }

        public void Cancel()
        {
        }

        private IntegrationConnection GetJalteNoIntegrationConnection(IntegrationConnectorSettings integrationConnectorSettings)
        {
            var interationConnectionId = integrationConnectorSettings.JalteNoIntegrationConnectionId;

            // A blank id fails here, before any repository query is made.
            if (interationConnectionId.IsBlank())
            {
                throw new ArgumentException("JalteNo Integration Connection Id is null.");
            }

            var integrationConnection = UnitOfWork.GetRepository<IntegrationConnection>().Get(interationConnectionId);

            // An id with no matching IntegrationConnection record fails here instead of leaving a
            // null connection for later API calls.
            if (integrationConnection == null)
            {
                throw new ArgumentException("JalteNo Integration Connection is null.");
            }

            return integrationConnection;
        }
    }
}
