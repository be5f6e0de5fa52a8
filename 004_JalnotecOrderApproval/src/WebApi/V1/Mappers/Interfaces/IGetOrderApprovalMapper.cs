/*
 * Declares the mapper for one order approval: a string from the route becomes a cart query, and
 * the cart result goes back to the client as the general cart model rather than as an
 * approval-specific one.
 */
namespace Jalnotec.OrderApproval.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Extensions;
    using System.Net.Http;

    public interface IGetOrderApprovalMapper : IWebApiMapper<string, GetCartParameter, GetCartResult, CartModel>
    {
    }
}
