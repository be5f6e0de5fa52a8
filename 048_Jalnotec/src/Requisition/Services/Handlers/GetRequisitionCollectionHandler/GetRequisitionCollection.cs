/*
 * Builds the result of a requisition collection request as a chain of handlers that each fill part
 * of the shared GetRequisitionCollectionResult and then pass it on through NextHandler. The
 * requisition order is loaded first, and its order lines are narrowed to the lines to show. A page
 * of those lines becomes Requisitions, product data is fetched for them, and each paged line is
 * turned into a cart-line result. Later handlers read what earlier ones stored, so they need to
 * run by ascending Order. A failed service or pipeline call returns an error result, and no later
 * handler runs.
 */
namespace Jalnotec.Requisition.Services.Handlers.GetRequisitionCollectionHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Requisition.Services.Parameters;
    using Jalnotec.Requisition.Services.Pipelines;
    using Jalnotec.Requisition.Services.Pipelines.Parameters;
    using Jalnotec.Requisition.Services.Results;

    [DependencyName(nameof(GetRequisitionOrder))]
    public sealed class GetRequisitionOrder : HandlerBase<GetRequisitionCollectionParameter, GetRequisitionCollectionResult>
    {
        private readonly IRequisitionPipeline requisitionPipeline;

        public GetRequisitionOrder(IRequisitionPipeline requisitionPipeline)
        {
            this.requisitionPipeline = requisitionPipeline;
        }

        public override int Order => 500;

        public override GetRequisitionCollectionResult Execute(IUnitOfWork unitOfWork, GetRequisitionCollectionParameter parameter, GetRequisitionCollectionResult result)
        {
            // RecalculatePrice is passed through to the pipeline as it loads the order. The second
            // argument, which GetRequisitionLine fills with a requisition line id, is left null
            // here.
            var requisitionOrderPipelineResult = this.requisitionPipeline.GetRequisitionOrder(new GetRequisitionOrderParameter(parameter.RequisitionId, null, parameter.RecalculatePrice));

            if (requisitionOrderPipelineResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, requisitionOrderPipelineResult.SubCode, requisitionOrderPipelineResult.Message);
            }

            // Stored for GetOrderLines, which reads its OrderLines; it is set only once the
            // pipeline call has succeeded.
            result.RequisitionOrder = requisitionOrderPipelineResult.RequisitionOrder;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(GetOrderLines))]
    public sealed class GetOrderLines : HandlerBase<GetRequisitionCollectionParameter, GetRequisitionCollectionResult>
    {
        private readonly Lazy<IProductUtilities> productUtilities;

        public GetOrderLines(Lazy<IProductUtilities> productUtilities)
        {
            this.productUtilities = productUtilities;
        }

        public override int Order => 600;

        public override GetRequisitionCollectionResult Execute(IUnitOfWork unitOfWork, GetRequisitionCollectionParameter parameter, GetRequisitionCollectionResult result)
        {
            // Keeps only lines whose product is visible and not discontinued. Both checks go
            // through the lazily created product utilities, so that instance is built on first
            // use.
            result.OrderLines = result.RequisitionOrder.OrderLines.Where(o => this.productUtilities.Value.IsVisible(o.Product) && !this.productUtilities.Value.IsDiscontinued(o.Product)).ToList();
            // With nothing left, the id filter and the sort are skipped, OrderLines stays an empty
            // list, and the chain goes on.
            if (!result.OrderLines.Any())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // RequisitionId is matched against the order line Id here, so a requisition is a
            // single order line. With no id, every visible line stays.
            if (parameter.RequisitionId.HasValue)
            {
                result.OrderLines = result.OrderLines.Where(o => o.Id == parameter.RequisitionId.Value).ToList();
            }

            // OrderByDescending on a bool puts true first, so lines whose product needs a quote
            // come first. For example, flags false, true, false become true, false, false. The
            // sort is stable, so lines with equal flags keep their earlier order.
            result.OrderLines = result.OrderLines.OrderByDescending(o => this.productUtilities.Value.IsQuoteRequired(o.Product)).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(ApplyPaging))]
    public sealed class ApplyPaging : HandlerBase<GetRequisitionCollectionParameter, GetRequisitionCollectionResult>
    {
        public override int Order => 700;

        public override GetRequisitionCollectionResult Execute(IUnitOfWork unitOfWork, GetRequisitionCollectionParameter parameter, GetRequisitionCollectionResult result)
        {
            // Pages the filtered OrderLines in memory through the base class helper. Requisitions
            // holds only that page, while OrderLines keeps every filtered line.
            result.Requisitions = this.ApplyPaging(unitOfWork, parameter, result, result.OrderLines.AsQueryable()).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(GetProductCollection))]
    public sealed class GetProductCollection : HandlerBase<GetRequisitionCollectionParameter, GetRequisitionCollectionResult>
    {
        private readonly IProductService productService;

        public GetProductCollection(IProductService productService)
        {
            this.productService = productService;
        }

        public override int Order => 800;

        public override GetRequisitionCollectionResult Execute(IUnitOfWork unitOfWork, GetRequisitionCollectionParameter parameter, GetRequisitionCollectionResult result)
        {
            // Product ids come from all filtered OrderLines, deduplicated by Distinct. Price and
            // availability parameters are built only for the paged Requisitions, each carrying its
            // own order line, unit of measure and quantity. Restrictions are not enforced and
            // brands are requested.
            var productCollectionResult = this.productService.GetProductCollection(new GetProductCollectionParameter
            {
                ProductIds = result.OrderLines.Select(o => o.ProductId).Distinct().ToList(),
                EnforceRestrictions = false,
                PriceParameters = result.Requisitions.Select(o => new GetProductPriceParameter(o.ProductId, o.UnitOfMeasure, o.QtyOrdered, o)).ToList(),
                GetProductAvailabilityParameters = result.Requisitions.Select(o => new GetProductAvailabilityParameter(o.ProductId) { OrderLine = o }).ToList(),
                GetBrand = true,
            });

            if (productCollectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, productCollectionResult.SubCode, productCollectionResult.Message);
            }

            // Stored for CreateGetRequisitionResults, which looks up one DTO per paged line.
            result.ProductDtos = productCollectionResult.ProductDtos;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(CreateGetRequisitionResults))]
    public sealed class CreateGetRequisitionResults : HandlerBase<GetRequisitionCollectionParameter, GetRequisitionCollectionResult>
    {
        private readonly ICartPipeline cartPipeline;

        public CreateGetRequisitionResults(ICartPipeline cartPipeline)
        {
            this.cartPipeline = cartPipeline;
        }

        public override int Order => 900;

        public override GetRequisitionCollectionResult Execute(IUnitOfWork unitOfWork, GetRequisitionCollectionParameter parameter, GetRequisitionCollectionResult result)
        {
            foreach (var requisition in result.Requisitions)
            {
                // Prefers the DTO whose Id and unit of measure both match, comparing units without
                // regard to case, and falls back to any DTO with the same product id. First throws
                // when no DTO has that id.
                var productDto = result.ProductDtos.FirstOrDefault(o =>
                                     o.Id.Equals(requisition.ProductId) &&
                                     o.UnitOfMeasure.EqualsIgnoreCase(requisition.UnitOfMeasure)) ??
                                 result.ProductDtos.First(o => o.Id.Equals(requisition.ProductId));

                // Each line is shaped by the cart pipeline as if it were a cart line. It sits in a
                // throwaway CustomerOrder whose OrderLines are a new list of the filtered lines
                // rather than the whole requisition order.
                var createGetCartLineResult = this.cartPipeline.CreateGetCartLineResult(new CreateGetCartLineResultParameter
                {
                    GetCartResult = new GetCartResult
                    {
                        Cart = new CustomerOrder { OrderLines = result.OrderLines.ToList() },
                    },
                    CartLine = requisition,
                    ProductDto = productDto,
                });

                // A failure on any line returns an error at once, leaving the results already
                // added for earlier lines in GetRequisitionResults.
                if (createGetCartLineResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, createGetCartLineResult.SubCode, createGetCartLineResult.Message);
                }

                var getRequisitionResult = new GetRequisitionResult
                {
                    Requisition = createGetCartLineResult.GetCartLineResult,
                };

                if (parameter.GetRequisitionLines)
                {
                    // Runs one repository query per paged line to collect the requisition lines of
                    // this order line, and wraps each row as it is read.
                    foreach (var requisitionLine in unitOfWork.GetRepository<OrderLineRequisition>().GetTable().Where(o => o.OrderLine.Id == requisition.Id))
                    {
                        getRequisitionResult.RequisitionLineCollection.GetRequisitionLineResults.Add(new GetRequisitionLineResult { RequisitionLine = requisitionLine });
                    }
                }

                result.GetRequisitionResults.Add(getRequisitionResult);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
