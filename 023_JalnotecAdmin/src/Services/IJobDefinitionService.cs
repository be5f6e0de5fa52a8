/*
 * Imports job definitions and exports those picked by id. Export filters are ExpandoObject
 * instances, so their shape is open at compile time. A separate operation schedules an integration
 * job.
 */
using System.Collections.Generic;
using System.Dynamic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services
{
    public interface IJobDefinitionService : IDependency
    {
        void Import(ICollection<JobDefinition> jobDefinitions);

        ICollection<JobDefinition> Export(ICollection<System.Guid> jobDefinitionIds, ICollection<ExpandoObject> filters);

        void ScheduleIntegrationJob(IntegrationJob integrationJob);
    }
}
