namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for punch-out order request item outs: the model's entity set PunchOutOrderRequestItemOuts, through the base controller's
    /// reads and writes (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("punchoutorderrequestitemouts")]
    [AdminApiAuthorization(typeof(PunchOutOrderRequestItemOut))]
    public class PunchOutOrderRequestItemOutsController : ODataBaseController<PunchOutOrderRequestItemOut>
    {
        public PunchOutOrderRequestItemOutsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
