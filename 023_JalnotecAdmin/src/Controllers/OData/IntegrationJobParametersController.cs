namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for integration job parameters: the model's entity set IntegrationJobParameters, through the base controller's
    /// reads and writes (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("integrationjobparameters")]
    [AdminApiAuthorization(typeof(IntegrationJobParameter))]
    public class IntegrationJobParametersController : ODataBaseController<IntegrationJobParameter>
    {
        public IntegrationJobParametersController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
