/*
 * Sets the paging window on the search descriptor. When results are sorted by price and list price
 * is not in use, it asks for one large block starting at row 0. Otherwise it uses the caller's
 * page, start row and page size. The pagination set code is forwarded in both cases.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ApplyPaging : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 3600;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // The requested Page, StartRow and PageSize are ignored here. The request always
            // covers rows 0 to PriceSortMaximum, so a PriceSortMaximum of 500 fetches up to 500
            // hits whatever page was asked for.
            if (result.IsSortingByPrice && !result.UsingListPrice)
            {
                result.SearchDescriptor = result.SearchDescriptor
                    .WithPage(1)
                    .WithFrom(0)
                    .WithSize(result.CatalogGeneralSettings.PriceSortMaximum)
                    .WithPaginationSetCode(result.PaginationSetCode);
            }
            else
            {
                result.SearchDescriptor = result.SearchDescriptor
                    .WithPage(result.Page)
                    .WithFrom(result.StartRow)
                    .WithSize(result.PageSize)
                    .WithPaginationSetCode(result.PaginationSetCode);
            }

            return result;
        }
    }
}
