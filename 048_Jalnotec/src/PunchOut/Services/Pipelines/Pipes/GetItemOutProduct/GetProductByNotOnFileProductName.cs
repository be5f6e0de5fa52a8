/*
 * Last-resort lookup at order 800. It assigns the product whose ERP number equals the configured
 * not-on-file product name, so an item that no earlier step matched still gets a product. It runs
 * only when that setting is filled in, and on a hit it exits the pipeline and logs that the
 * default product is used. The pricing ValidateContext later recognises this product by the same
 * setting and prices it from the request.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetItemOutProduct
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Enums;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class GetProductByNotOnFileProductName : IPipe<GetItemOutProductParameter, GetItemOutProductResult>
    {
        private readonly PunchoutSettings punchoutSettings;

        public GetProductByNotOnFileProductName(PunchoutSettings punchoutSettings)
        {
            this.punchoutSettings = punchoutSettings;
        }

        public int Order => 800;

        public GetItemOutProductResult Execute(IUnitOfWork unitOfWork, GetItemOutProductParameter parameter, GetItemOutProductResult result)
        {
            // With no placeholder configured, the step does nothing and leaves result.Product as
            // the earlier steps left it.
            if (this.punchoutSettings.NotOnFileProductName.IsBlank())
            {
                return result;
            }

            // This lookup ignores the request item. Its outcome depends only on the setting and
            // the product table.
            var product = unitOfWork.GetRepository<Product>().GetTable().FirstOrDefault(o => o.ErpNumber.Equals(this.punchoutSettings.NotOnFileProductName));
            // If no product carries the configured ERP number, this step sets no product and adds
            // no message.
            if (product != null)
            {
                result.Product = product;
                result.ExitPipeline = true;

                parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(
                    new()
                    {
                        PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                        PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                        ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                        Message = "Product not found, using default product.",
                    });
            }

            return result;
        }
    }
}
