/*
 * Product lookup step at order 600. It matches the request item's manufacturer part id against a
 * product's manufacturer item, and the manufacturer name against the product vendor's name. On a
 * match it sets the product, ends the lookup pipeline and logs an info message. Otherwise the
 * result passes on to looser lookups such as the part-id-only match at 700.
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

    public sealed class GetProductByManufacturerItemAndVendor : IPipe<GetItemOutProductParameter, GetItemOutProductResult>
    {
        public int Order => 600;

        public GetItemOutProductResult Execute(IUnitOfWork unitOfWork, GetItemOutProductParameter parameter, GetItemOutProductResult result)
        {
            // Both values are needed for this match. If either is blank, the step is skipped so
            // the later lookups can try.
            if (parameter.PunchOutOrderRequestItemOut.ManufacturerPartId.IsBlank() || parameter.PunchOutOrderRequestItemOut.ManufacturerName.IsBlank())
            {
                return result;
            }

            // The first matching row is taken. When several products share the part id and vendor
            // name, this query does not fix which one is returned.
            var product = unitOfWork.GetRepository<Product>().GetTable().FirstOrDefault(o => o.ManufacturerItem.Equals(parameter.PunchOutOrderRequestItemOut.ManufacturerPartId) && o.Vendor.Name.Equals(parameter.PunchOutOrderRequestItemOut.ManufacturerName));
            if (product != null)
            {
                result.Product = product;
                // ExitPipeline stops the later, looser lookups, such as the not-on-file fallback,
                // from replacing this match.
                result.ExitPipeline = true;

                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new()
                {
                    PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                    PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                    ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                    Message = "Found product by manufacturer item and vendor name.",
                });
            }

            return result;
        }
    }
}
