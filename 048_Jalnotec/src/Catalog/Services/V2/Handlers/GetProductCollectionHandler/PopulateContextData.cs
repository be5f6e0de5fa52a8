/*
 * Applies site-context data to each product DTO already in the result through
 * GetProductDataUtilities.PopulateContextData, using the product settings in
 * result.GetProductSettingsResult, and then hands off to the next handler.
 */
using Jalnotec.Catalog.Services.V2.Dtos.Product;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Catalog.Services.V2.Utilities;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    [DependencyName("PopulateContextData")]
    public sealed class PopulateContextData : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        public override int Order => 1700;

        public override GetProductCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetProductCollectionParameter parameter,
            GetProductCollectionResult result)
        {
            // ProcessSearchResults fills ProductDtos only for requests without explicit IDs or
            // extended names, so a request can reach this check with nothing to populate.
            if (result.ProductDtos.IsNullOrEmpty())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            foreach (ProductDto productDto in result.ProductDtos)
            {
                GetProductDataUtilities.PopulateContextData(result.GetProductSettingsResult, parameter.SiteContext, productDto);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
