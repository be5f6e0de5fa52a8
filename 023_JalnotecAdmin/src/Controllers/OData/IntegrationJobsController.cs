namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for integration jobs (queued by a POST; their status as the service and the site's postprocessor leave it): the model's entity set IntegrationJobs, through the base controller's
    /// reads and writes (written for the integration jobs that the admin defines and watches).
    /// </summary>
    [ODataRoutePrefix("integrationjobs")]
    [AdminApiAuthorization(typeof(IntegrationJob))]
    public class IntegrationJobsController : ODataBaseController<IntegrationJob>
    {
        public IntegrationJobsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
