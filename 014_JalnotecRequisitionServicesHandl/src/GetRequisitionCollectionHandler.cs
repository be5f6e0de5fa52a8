/*
 * Builds the paged list of requisitions on the current requisition order, each shaped as a cart
 * line result with its product data. Only lines whose product is visible and not discontinued are
 * kept. Quote-required products sort first, and paging is applied to that ordered set. Product
 * DTOs for the page are then fetched in one call, and each paged line is matched to its DTO before
 * the cart helper builds the entry. A failed security check or product lookup ends the chain with
 * an error.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Handlers.Helpers;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Requisition.Services.Handlers.Helpers;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;

namespace Jalnotec.Requisition.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("GetRequisitionCollectionHandler")]
    public class GetRequisitionCollectionHandler : HandlerBase<GetRequisitionCollectionParameter, GetRequisitionCollectionResult>
    {
        protected readonly ISecurityService SecurityService;
        /// <summary>
        /// Lazy, so the product and cart helpers are resolved only when a call reaches them; a
        /// failed security check never touches them.
        /// </summary>
        protected readonly Lazy<IProductUtilities> ProductUtilities;
        protected readonly Lazy<ICartHelper> CartHelper;

        public GetRequisitionCollectionHandler(ISecurityService securityService, Lazy<IProductUtilities> productUtilities, Lazy<ICartHelper> cartHelper)
        {
            this.SecurityService = securityService;
            this.ProductUtilities = productUtilities;
            this.CartHelper = cartHelper;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetRequisitionCollectionResult Execute(IUnitOfWork unitOfWork, GetRequisitionCollectionParameter parameter, GetRequisitionCollectionResult result)
        {
            var securityCheck = this.SecurityService.CheckSecurity(new CheckSecurityParameter(unitOfWork, null, null));
            if (securityCheck.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, securityCheck.SubCode, securityCheck.Message);
            }

            // Deferred query: it is enumerated again by Any, by the ordering below and by each
            // ToList inside the loop.
            var requisitionLines = securityCheck.RequisitionOrder.OrderLines.Where(o => this.ProductUtilities.Value.IsVisible(o.Product) && !this.ProductUtilities.Value.IsDiscontinued(o.Product));
            if (!requisitionLines.Any())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // OrderByDescending on a bool puts true first, so quote-required lines lead the list;
            // AsQueryable lets the base paging run over this in-memory set.
            var pagedRequisitions = this.ApplyPaging(unitOfWork, parameter, result, requisitionLines.OrderByDescending(line => this.ProductUtilities.Value.IsQuoteRequired(line.Product)).AsQueryable()).ToList();

            var getProductResult = this.CartHelper.Value.GetProductDtoCollection(pagedRequisitions.ToList());
            if (getProductResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getProductResult.SubCode, getProductResult.Message);
            }

            foreach (var requisition in pagedRequisitions)
            {
                // Prefers a DTO matching both product id and unit of measure, ignoring case, then
                // falls back to any DTO with that product id; First throws if none has the id.
                var productDto = getProductResult.ProductDtos.FirstOrDefault(p => p.Id.Equals(requisition.ProductId) && p.UnitOfMeasure.EqualsIgnoreCase(requisition.UnitOfMeasure))
                                 ?? getProductResult.ProductDtos.First(p => p.Id.Equals(requisition.ProductId));
                // Each entry receives the whole filtered line list, not just the current page.
                result.Requisitions.Add(new GetRequisitionResult {Requisition = this.CartHelper.Value.CreateGetCartLineResult(requisition, productDto, requisitionLines.ToList(), unitOfWork)});
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
