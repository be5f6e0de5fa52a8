namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for property configurations: the model's entity set PropertyConfigurations, through the base controller's
    /// reads and writes (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("propertyconfigurations")]
    [AdminApiAuthorization(typeof(Jalnotec.Data.Entities.PropertyConfiguration))]
    public class PropertyConfigurationsController : ODataBaseController<Jalnotec.Data.Entities.PropertyConfiguration>
    {
        public PropertyConfigurationsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
