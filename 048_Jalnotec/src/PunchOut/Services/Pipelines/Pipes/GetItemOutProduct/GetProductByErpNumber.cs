/*
 * Resolves the product for one punch-out order line by treating its supplier part id as the
 * product's ERP number. A hit stores the product on the shared result, sets ExitPipeline and
 * records an Info message on the request. A blank id or a miss returns the result untouched.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetItemOutProduct
{
    public sealed class GetProductByErpNumber : IPipe<GetItemOutProductParameter, GetItemOutProductResult>
    {
        /// <summary>
        /// Order 100 is the lowest value among the item-product lookups shown, ahead of customer
        /// product (200), manufacturer item (300), buyer id (400) and UPC (500).
        /// </summary>
        public int Order => 100;

        public GetItemOutProductResult Execute(IUnitOfWork unitOfWork, GetItemOutProductParameter parameter, GetItemOutProductResult result)
        {
            if (parameter.PunchOutOrderRequestItemOut.SupplierPartId.IsBlank())
            {
                return result;
            }

            // Unlike the customer-product lookups, no customer is required: the search covers
            // every product row.
            var product = unitOfWork.GetRepository<Product>().GetTable().FirstOrDefault(o => o.ErpNumber.Equals(parameter.PunchOutOrderRequestItemOut.SupplierPartId));

            if (product != null)
            {
                result.Product = product;
                result.ExitPipeline = true;

                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = "Found product by erpnumber."
                });
            }

            return result;
        }
    }
}
