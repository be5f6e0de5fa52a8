namespace Jalnotec.Admin.Controllers.OData
{
    using System;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;

    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// OData endpoints for product also purchased withs: the model's entity set ProductAlsoPurchasedWiths, through the base controller's
    /// reads and writes (written for the set the admin model names and no controller served).
    /// </summary>
    [ODataRoutePrefix("productalsopurchasedwiths")]
    [AdminApiAuthorization(typeof(ProductAlsoPurchasedWith))]
    public class ProductAlsoPurchasedWithsController : ODataBaseController<ProductAlsoPurchasedWith>
    {
        public ProductAlsoPurchasedWithsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    }
}
