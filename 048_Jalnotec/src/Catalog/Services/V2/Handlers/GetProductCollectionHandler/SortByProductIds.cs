/*
 * For also purchased, top seller or site cross-sell requests, reorders the product DTOs to follow
 * parameter.ProductIds, sets the sort order to "1" and keeps only sort options of that type; every
 * other request passes through unchanged.
 */
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using System;
using System.Linq;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    [DependencyName(nameof(SortByProductIds))]
    public sealed class SortByProductIds : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        public override int Order
        {
            get { return 2100; }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            if (!parameter.GetAlsoPurchased && !parameter.GetTopSellers && !parameter.GetSiteCrossSells)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Each DTO is ranked by its id's position in ProductIds; for example, ids [Y, X] turn
            // DTOs X, Y into Y, X, and OrderBy keeps ties in their prior order.
            result.ProductDtos = result.ProductDtos.OrderBy(o => parameter.ProductIds.IndexOf(o.Id)).ToList();
            result.SortOrder = "1";
            // With the null-conditional operator, SortOptions stays null when it was null.
            result.SortOptions = result.SortOptions?.Where(o => o.SortType.EqualsIgnoreCase("1")).ToArray();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
