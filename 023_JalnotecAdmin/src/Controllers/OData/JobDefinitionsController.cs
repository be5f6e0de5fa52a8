namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for job definitions: the model's entity set JobDefinitions, through the base controller's
    /// reads and writes (written for the integration jobs that the admin defines and watches).
    /// </summary>
    [ODataRoutePrefix("jobdefinitions")]
    [AdminApiAuthorization(typeof(JobDefinition))]
    public class JobDefinitionsController : ODataBaseController<JobDefinition>
    {
        public JobDefinitionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
