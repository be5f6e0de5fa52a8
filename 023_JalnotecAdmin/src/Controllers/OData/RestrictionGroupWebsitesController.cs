namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for restriction group websites: the model's entity set RestrictionGroupWebsites, through the base controller's
    /// reads and writes (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("restrictiongroupwebsites")]
    [AdminApiAuthorization(typeof(RestrictionGroupWebsite))]
    public class RestrictionGroupWebsitesController : ODataBaseController<RestrictionGroupWebsite>
    {
        public RestrictionGroupWebsitesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
