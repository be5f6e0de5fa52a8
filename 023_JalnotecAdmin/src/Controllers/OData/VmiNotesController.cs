namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for VMI notes: the model's entity set VmiNotes, through the base controller's
    /// reads and writes (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("vminotes")]
    [AdminApiAuthorization(typeof(VmiNote))]
    public class VmiNotesController : ODataBaseController<VmiNote>
    {
        public VmiNotesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
