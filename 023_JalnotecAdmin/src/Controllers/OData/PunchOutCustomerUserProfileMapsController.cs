namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for punch-out customer user profile maps: the model's entity set PunchOutCustomerUserProfileMaps, through the base controller's
    /// reads and writes (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("punchoutcustomeruserprofilemaps")]
    [AdminApiAuthorization(typeof(PunchOutCustomerUserProfileMap))]
    public class PunchOutCustomerUserProfileMapsController : ODataBaseController<PunchOutCustomerUserProfileMap>
    {
        public PunchOutCustomerUserProfileMapsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
