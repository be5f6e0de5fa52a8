namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for punch-out order request extrinsics: the model's entity set PunchOutOrderRequestExtrinsics, through the base controller's
    /// reads and writes (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("punchoutorderrequestextrinsics")]
    [AdminApiAuthorization(typeof(PunchOutOrderRequestExtrinsic))]
    public class PunchOutOrderRequestExtrinsicsController : ODataBaseController<PunchOutOrderRequestExtrinsic>
    {
        public PunchOutOrderRequestExtrinsicsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
