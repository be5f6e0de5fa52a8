/*
 * Loads the cross-sell products for either the current website or one product and returns them as
 * DTOs. Execute switches off change tracking on the unit of work's data provider for the whole
 * call. It restores the saved configuration in a finally block, so every exit, early error returns
 * included, leaves the provider as it found it. Inside, it checks product visibility, resolves the
 * category and picks the cross-sell source from WebCrossSell. The helper then builds DTOs in the
 * site's current currency before the result passes on to NextHandler.
 */
namespace Jalnotec.Catalog.Services.Handlers
{
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Catalog.Services.Handlers.Helpers;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("GetProductCrossSellCollectionHandler")]
    public class GetProductCrossSellCollectionHandler : HandlerBase<GetCrossSellCollectionParameter, GetCrossSellCollectionResult>
    {
        protected readonly System.Lazy<IGetProductHandlerHelper> GetProductHandlerHelper;

        public GetProductCrossSellCollectionHandler(System.Lazy<IGetProductHandlerHelper> getProductHandlerHelper)
        {
            this.GetProductHandlerHelper = getProductHandlerHelper;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetCrossSellCollectionResult Execute(IUnitOfWork unitOfWork, GetCrossSellCollectionParameter parameter, GetCrossSellCollectionResult result)
        {
            var originalConfiguration = unitOfWork.DataProvider.GetConfiguration();
            // The new configuration is copied from the original with only ChangeTrackingEnabled
            // changed, and originalConfiguration is kept for the restore in the finally block.
            unitOfWork.DataProvider.SetConfiguration(new DataProviderConfiguration(originalConfiguration) { ChangeTrackingEnabled = false });

            try
            {
                if (!this.GetProductHandlerHelper.Value.CurrentWebSiteCanSeeProducts(unitOfWork))
                {
                    // No message text is passed on this error path, unlike the product-not-found
                    // path.
                    return this.CreateErrorServiceResult<GetCrossSellCollectionResult>(result, SubCode.NotLoggedIn, null);
                }

                var websiteId = SiteContext.Current.WebsiteDto.Id;

                var productRepository = unitOfWork.GetTypedRepository<IProductRepository>();

                // The category looked up from CategoryId goes to LoadProductDtoList below together
                // with the cross-sell list.
                var category = this.GetProductHandlerHelper.Value.GetCategory(unitOfWork, parameter.CategoryId);

                List<Jalnotec.Data.Entities.Product> crossSellProducts;
                if (parameter.WebCrossSell)
                {
                    // Website cross-sells need no parent product, so this branch makes no
                    // existence check.
                    crossSellProducts = productRepository.GetActiveWebsiteCrossSells(websiteId).ToList();
                }
                else
                {
                    var parentProduct = productRepository.Get(parameter.ProductId);
                    // A missing parent product ends the call with ProductNotFound instead of
                    // returning an empty list.
                    if (parentProduct == null)
                    {
                        return this.ProductNotFoundResult(result);
                    }

                    crossSellProducts = productRepository.GetActiveCrossSells(parameter.ProductId).ToList();
                }

                var productDtos = this.GetProductHandlerHelper.Value.LoadProductDtoList(unitOfWork, parameter, crossSellProducts, category, SiteContext.Current.CurrencyDto);

                result.ResultCode = ResultCode.Success;
                result.CrossSellProducts = productDtos.AsReadOnly();

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }
            finally
            {
                // Runs after every return in the try block and also when NextHandler or a
                // repository call throws.
                unitOfWork.DataProvider.SetConfiguration(originalConfiguration);
            }
        }

        /// <summary>
        /// Being virtual, this may be overridden by a derived handler; it works for any ResultBase
        /// type with a parameterless constructor.
        /// </summary>
        protected virtual T ProductNotFoundResult<T>(T result) where T : ResultBase, new()
        {
            return this.CreateErrorServiceResult(result, SubCode.ProductNotFound, "Product Not Found");
        }
    }
}
