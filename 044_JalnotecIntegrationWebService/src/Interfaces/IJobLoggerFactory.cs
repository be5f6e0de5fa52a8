/*
 * Builds the IJobLogger for one integration job id, given the unit-of-work factory and general
 * integration settings it works with.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Integration.WebService.SystemSettings;
using System;

namespace Jalnotec.Integration.WebService.Interfaces
{
    public interface IJobLoggerFactory : IDependency
    {
        IJobLogger GetJobLogger(Guid integrationJobId, IUnitOfWorkFactory unitOfWorkFactory, IntegrationGeneralSettings integrationGeneralSettings);
    }
}
