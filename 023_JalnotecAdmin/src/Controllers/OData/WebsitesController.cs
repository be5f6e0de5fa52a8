namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for websites: the model's entity set Websites, through the base controller's
    /// reads and writes and archiving (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("websites")]
    [AdminApiAuthorization(typeof(Website))]
    public class WebsitesController : ODataArchivableController<Website>
    {
        public WebsitesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
