/*
 * Resolves the product for one punch-out order line from a "UPC" extrinsic on that line, matched
 * against the products' UPC codes. It is the only item lookup here that ignores the supplier part
 * id, so it can still match when that id is blank. A hit sets the product and ExitPipeline and
 * logs an Info message.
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
    public sealed class GetProductByUpcCode : IPipe<GetItemOutProductParameter, GetItemOutProductResult>
    {
        public int Order => 500;

        public GetItemOutProductResult Execute(IUnitOfWork unitOfWork, GetItemOutProductParameter parameter, GetItemOutProductResult result)
        {
            // The name test ignores case, and only the first extrinsic named UPC is considered
            // even if more follow.
            var upcCodeExtrinsic = parameter.PunchOutOrderRequestItemOut.PunchOutOrderRequestItemOutExtrinsics.FirstOrDefault(o => o.Name.Equals("UPC", StringComparison.OrdinalIgnoreCase));
            if (upcCodeExtrinsic == null || upcCodeExtrinsic.Value.IsBlank())
            {
                return result;
            }

            // The search is not limited to the order's customer, and no ordering decides among
            // products sharing a UPC code.
            var product = unitOfWork.GetRepository<Product>().GetTable().FirstOrDefault(o => o.UpcCode.Equals(upcCodeExtrinsic.Value));
            if (product != null)
            {
                result.Product = product;
                result.ExitPipeline = true;

                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = "Found product by upc code."
                });
            }

            return result;
        }
    }
}
