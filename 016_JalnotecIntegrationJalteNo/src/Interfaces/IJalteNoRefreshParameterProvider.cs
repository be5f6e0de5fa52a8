/*
 * Supplies the settings a refresh run reads: page size, a status filter with a caller-given
 * fallback, an earliest published date and the environment.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Integration.JalteNo.Interfaces
{
    public interface IJalteNoRefreshParameterProvider : IDependency
    {
        int GetPageSize(IntegrationJob integrationJob);

        string GetStatus(IntegrationJob integrationJob, string defaultStatus);

        string GetEarliestPublishedDate(IntegrationJob integrationJob);

        string GetEnvironment();
    }
}
