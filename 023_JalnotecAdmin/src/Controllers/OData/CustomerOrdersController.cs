namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for customer orders: the model's entity set CustomerOrders, through the base controller's
    /// reads and writes (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("customerorders")]
    [AdminApiAuthorization(typeof(CustomerOrder))]
    public class CustomerOrdersController : ODataBaseController<CustomerOrder>
    {
        public CustomerOrdersController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
