/*
 * Declares the mapper that turns an order-approval collection request into a cart collection
 * query, and the cart collection result into the approval collection model.
 */
namespace Jalnotec.OrderApproval.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.OrderApproval.WebApi.V1.ApiModels;

    public interface IGetOrderApprovalCollectionMapper : IWebApiMapper<OrderApprovalCollectionParameter, GetCartCollectionParameter, GetCartCollectionResult, OrderApprovalCollectionModel>
    {
    }
}
