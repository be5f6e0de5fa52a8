namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for customers: the model's entity set Customers, through the base controller's
    /// reads and writes and archiving (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("customers")]
    [AdminApiAuthorization(typeof(Customer))]
    public class CustomersController : ODataArchivableController<Customer>
    {
        public CustomersController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
