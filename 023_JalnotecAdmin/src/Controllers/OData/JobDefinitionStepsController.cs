namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for job definition steps: the model's entity set JobDefinitionSteps, through the base controller's
    /// reads and writes (written for the integration jobs that the admin defines and watches).
    /// </summary>
    [ODataRoutePrefix("jobdefinitionsteps")]
    [AdminApiAuthorization(typeof(JobDefinitionStep))]
    public class JobDefinitionStepsController : ODataBaseController<JobDefinitionStep>
    {
        public JobDefinitionStepsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
