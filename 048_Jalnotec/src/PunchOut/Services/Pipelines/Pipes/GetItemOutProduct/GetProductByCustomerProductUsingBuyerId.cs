/*
 * Resolves the product for one punch-out order line from a "BuyerId" extrinsic on that line,
 * matched against the customer-specific product names of the order's customer. It follows the same
 * flow as the supplier-part-id lookup: a match sets the product, sets ExitPipeline and logs an
 * Info message, and no match leaves the result as it was.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetItemOutProduct
{
    public sealed class GetProductByCustomerProductUsingBuyerId : IPipe<GetItemOutProductParameter, GetItemOutProductResult>
    {
        public int Order => 400;

        public GetItemOutProductResult Execute(IUnitOfWork unitOfWork, GetItemOutProductParameter parameter, GetItemOutProductResult result)
        {
            // The extrinsic name is matched without regard to case, so "buyerid" and "BUYERID"
            // both qualify. Only the first such extrinsic is used.
            var buyerIdExtrinsic = parameter.PunchOutOrderRequestItemOut.PunchOutOrderRequestItemOutExtrinsics.FirstOrDefault(o => o.Name.Equals("BuyerId", StringComparison.OrdinalIgnoreCase));
            // Skips when the extrinsic is absent or blank, or when the order has no customer to
            // scope the search.
            if (buyerIdExtrinsic == null || buyerIdExtrinsic.Value.IsBlank() || parameter.CustomerOrder.Customer == null)
            {
                return result;
            }

            var customerProduct = unitOfWork.GetRepository<CustomerProduct>().GetTable().Include(o => o.Product).FirstOrDefault(o => o.CustomerId == parameter.CustomerOrder.Customer.Id && o.Name.Equals(buyerIdExtrinsic.Value));
            if (customerProduct != null)
            {
                result.Product = customerProduct.Product;
                result.ExitPipeline = true;

                // The message text is the same one the supplier-part-id lookup writes, so the log
                // does not show which of the two matched.
                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = "Found product by customer product number."
                });
            }

            return result;
        }
    }
}
