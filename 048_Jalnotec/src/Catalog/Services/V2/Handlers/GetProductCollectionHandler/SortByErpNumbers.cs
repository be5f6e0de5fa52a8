/*
 * For frequently purchased or recently viewed requests, reorders the product DTOs to follow
 * parameter.ProductErpNumbers, sets the sort order to "1" and keeps only sort options of that
 * type; every other request passes through unchanged.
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
    [DependencyName(nameof(SortByErpNumbers))]
    public sealed class SortByErpNumbers : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        public override int Order
        {
            get { return 2000; }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            if (!parameter.GetFrequentlyPurchased && !parameter.GetRecentlyViewed)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // OrderBy is stable, so DTOs with the same index keep their relative order; for
            // example, ERP numbers [B, A] turn DTOs A, B into B, A.
            result.ProductDtos = result.ProductDtos.OrderBy(o => parameter.ProductErpNumbers.IndexOf(o.ProductNumber)).ToList();
            result.SortOrder = "1";
            // Keeping only the "1" option makes the offered sort options agree with the sort order
            // just set.
            result.SortOptions = result.SortOptions.Where(o => o.SortType.EqualsIgnoreCase("1")).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
