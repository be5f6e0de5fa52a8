/*
 * Lookup step at order 700 that matches only the manufacturer part id against product manufacturer
 * items. It runs after the vendor-qualified match at 600. A hit sets the product, exits the
 * pipeline and adds an info message. A miss leaves the result for the not-on-file step at 800.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetItemOutProduct
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Enums;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class GetProductByManufacturerItemUsingManufacturerPartId : IPipe<GetItemOutProductParameter, GetItemOutProductResult>
    {
        public int Order => 700;

        public GetItemOutProductResult Execute(IUnitOfWork unitOfWork, GetItemOutProductParameter parameter, GetItemOutProductResult result)
        {
            // A blank part id skips the lookup and leaves the result as it was.
            if (parameter.PunchOutOrderRequestItemOut.ManufacturerPartId.IsBlank())
            {
                return result;
            }

            // Without a vendor filter, products from different vendors that share a manufacturer
            // item can all match, and whichever row comes first is used.
            var product = unitOfWork.GetRepository<Product>().GetTable().FirstOrDefault(o => o.ManufacturerItem.Equals(parameter.PunchOutOrderRequestItemOut.ManufacturerPartId));
            if (product != null)
            {
                result.Product = product;
                // Exiting here keeps the not-on-file placeholder product from being assigned.
                result.ExitPipeline = true;

                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(
                    new()
                    {
                        PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                        PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                        ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                        Message = "Found product by manufacturer item.",
                    });
            }

            return result;
        }
    }
}
