namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for integration job logs: the model's entity set IntegrationJobLogs, through the base controller's
    /// reads and writes (written for the integration jobs that the admin defines and watches).
    /// </summary>
    [ODataRoutePrefix("integrationjoblogs")]
    [AdminApiAuthorization(typeof(IntegrationJobLog))]
    public class IntegrationJobLogsController : ODataBaseController<IntegrationJobLog>
    {
        public IntegrationJobLogsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
