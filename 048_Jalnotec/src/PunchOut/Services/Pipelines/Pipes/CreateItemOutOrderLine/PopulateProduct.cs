/*
 * Resolves the catalog product for the item-out line being built and copies its pricing,
 * description, unit of measure and tax codes onto result.OrderLine. The lookup goes through the
 * punch-out pipeline's GetItemOutProduct with the request, item-out and customer order. A failed
 * lookup, or a successful one that returns no product, ends the pipe with an InvalidArgument
 * error. On success it logs an Info message on the request, and the line's Product is then set for
 * the pipes that read it later.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateItemOutOrderLine
{
    public sealed class PopulateProduct : IPipe<CreateItemOutOrderLineParameter, CreateItemOutOrderLineResult>
    {
        /// <summary>
        /// Used to run the item-out product lookup as its own pipeline call.
        /// </summary>
        private readonly IPunchOutPipeline _punchOutPipeline;
        public PopulateProduct(IPunchOutPipeline punchOutPipeline)
        {
            _punchOutPipeline = punchOutPipeline;
        }

        /// <summary>
        /// Must run after CreateOrderLine, since every assignment below writes into
        /// result.OrderLine, which that pipe creates.
        /// </summary>
        public int Order => 200;

        public CreateItemOutOrderLineResult Execute(IUnitOfWork unitOfWork, CreateItemOutOrderLineParameter parameter, CreateItemOutOrderLineResult result)
        {
            var getProductParameter = new GetItemOutProductParameter
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                CustomerOrder = parameter.CustomerOrder
            };

            var punchOutGetProductResult = _punchOutPipeline.GetItemOutProduct(getProductParameter);
            // The sub-pipeline's own message is passed through, so the caller sees why the lookup
            // failed.
            if (punchOutGetProductResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult<CreateItemOutOrderLineResult>(result, SubCode.InvalidArgument, punchOutGetProductResult.Message);
            }

            // A success with a null product is still treated as an error. Per the message text,
            // this covers the case where no product matched and no default was set up.
            if (punchOutGetProductResult.Product == null)
            {
                return PipelineHelper.CreateErrorPipelineResult<CreateItemOutOrderLineResult>(result, SubCode.InvalidArgument, "Product not found and no default specified.");
            }

            // Both the navigation property and ProductId are set, so the line points at the
            // product whether it is read through the entity or the key.
            result.OrderLine.Product = punchOutGetProductResult.Product;
            result.OrderLine.ProductId = punchOutGetProductResult.Product.Id;
            result.OrderLine.UnitListPrice = punchOutGetProductResult.Product.BasicListPrice;
            result.OrderLine.UnitCost = punchOutGetProductResult.Product.UnitCost;
            // This replaces the request description set in CreateOrderLine. SetProductNotFound can
            // put the request text back for the not-on-file product.
            result.OrderLine.Description = punchOutGetProductResult.Product.ShortDescription;
            // The product's unit of measure is the default. PopulateUnitOfMeasure may replace it
            // with the one the request asks for.
            result.OrderLine.UnitOfMeasure = punchOutGetProductResult.Product.UnitOfMeasure;
            result.OrderLine.TaxCode1 = punchOutGetProductResult.Product.TaxCode1;
            result.OrderLine.TaxCode2 = punchOutGetProductResult.Product.TaxCode2;

            var punchOutOrderRequestMessage = new PunchOutOrderRequestMessage
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                PunchOutOrderRequestItemOut = parameter.PunchOutOrderRequestItemOut,
                ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(),
                Message = "Finished populating product."
            };

            // The message is linked to both the request and the item-out, so it can be traced to
            // this one line.
            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(punchOutOrderRequestMessage);
            
            return result;
        }
    }
}
