namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for state tax exemptions: the model's entity set StateTaxExemptions, through the base controller's
    /// reads and writes (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("statetaxexemptions")]
    [AdminApiAuthorization(typeof(StateTaxExemption))]
    public class StateTaxExemptionsController : ODataBaseController<StateTaxExemption>
    {
        public StateTaxExemptionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
