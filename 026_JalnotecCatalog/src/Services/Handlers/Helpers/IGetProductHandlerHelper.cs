using System;
using System.Collections.Generic;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;

namespace Jalnotec.Catalog.Services.Handlers.Helpers
{
    /// <summary>
    /// Turns product entities and search results into ProductDto objects, applying the current
    /// user's visibility, pricing and inventory display settings.
    /// </summary>
    public interface IGetProductHandlerHelper : IDependency
    {
        /// <summary>
        /// Gets the category based on the included id or the customer default browse category.
        /// </summary>        
        Category GetCategory(IUnitOfWork unitOfWork, Guid? categoryId);

        /// <summary>
        /// Prepares a collection of ProductDto objects based on the results of a product search.
        /// </summary>
        /// <param name="searchResults">Results from an IProductSearchRepository method.</param>
        List<ProductDto> MapSearchResultsToProductDtos(IUnitOfWork unitOfWork, IProductSearchResult searchResults);

        /// <summary>
        /// Finalizes the ProductDto object fields.
        /// </summary>
        /// <param name="ignoreIsConfigured">Default false, set to true to ignore the ProductIsConfigured checking.</param>
        void PopulateProductDto(IUnitOfWork unitOfWork, ICategoryRepository categoryRepository, IProductRepository productRepository, Product product, ProductDto productDto, Category category, Customer currentCustomer, bool ignoreIsConfigured = false, bool getHtmlContent = false);

        /// <summary>
        /// Gets the quantity on hand of the product.
        /// </summary>        
        decimal GetQtyOnHand(Product product);

        /// <summary>
        /// Finalizes the ProductDto conditional data.
        /// </summary>
        void PopulateConditionalProductData(IUnitOfWork unitOfWork, Customer customer, Product product, ProductDto productDto, GetProductsParameterBase parameter, GetProductPriceParameter priceParameters, ICurrency currency, Category category = null);

        /// <summary>
        /// Populates the ProductDto prices.
        /// </summary>        
        void PopulateProductPrices(IUnitOfWork unitOfWork, Customer customer, Product product, ProductDto productDto, ICurrency currency, GetProductPriceParameter pricingParameters);

        /// <summary>
        /// The category is optional, so attribute values can be filled without category context.
        /// </summary>
        void PopulateProductAttributeValues(Product product, ProductDto productDto, Category category = null);

        /// <summary>
        /// Gets a ProductDto list based on the products passed in.
        /// </summary>        
        List<ProductDto> LoadProductDtoList(IUnitOfWork unitOfWork, GetProductsParameterBase parameter, ICollection<Product> productInfos, Category category, ICurrency currency);

        /// <summary>
        /// Maps the Pricing method to a ProductPriceDto.
        /// </summary>        
        ProductPriceDto MapPricingServiceResultToProductPriceDto(PricingServiceResult pricingServiceResult);

        /// <summary>
        /// Gets the replacement of the search criteria.
        /// </summary>        
        string CheckForReplacement(IUnitOfWork unitOfWork, string searchCriteria);

        /// <summary>
        /// Replaces any replaced by starting at the product passed in.
        /// </summary>        
        Product ValidateAndReplaceProduct(IProductRepository productRepository, Product product, int count = 0);

        /// <summary>
        /// Checks if the current user can see the specified product.
        /// </summary>        
        bool IsProductVisible(IProductRepository productRepository, Product product);

        /// <summary>
        /// Returns only the products that the current user can see.
        /// </summary>        
        List<Product> GetVisibleProducts(IProductRepository productRepository, ICollection<Product> products);

        /// <summary>
        /// Checks if the price of the product can be shown.
        /// </summary>        
        bool CanShowPrice(IUnitOfWork unitOfWork, Product product);

        /// <summary>
        /// Checks if the current website can see products.
        /// </summary>        
        bool CurrentWebSiteCanSeeProducts(IUnitOfWork unitOfWork);
        /// <summary>
        /// Checks if the current website can see prices; this is separate from the
        /// product-visibility check above.
        /// </summary>
        bool CurrentWebsiteCanSeePrice(IUnitOfWork unitOfWork);

        /// <summary>
        /// Checks if price filters can be shown.
        /// </summary>        
        bool CanShowPriceFilters(IUnitOfWork unitOfWork);

        /// <summary>
        /// Gets the product detail page url for the product based on the category passed in.
        /// </summary>        
        string GetProductDetailUrl(ICategoryRepository categoryRepository, IProductRepository productRepository, Product product, Category category);

        /// <summary>
        /// Checks if inventory availability can be shown.
        /// </summary>        
        bool GetShowInventoryAvailability(IUnitOfWork unitOfWork);

        /// <summary>
        /// Gets the default unit of measure of the product.
        /// </summary>        
        string GetDefaultUnitOfMeasure(IUnitOfWork unitOfWork, Customer customer, Product product);

        /// <summary>
        /// Marks the price ranges found in the search results that match the requested price
        /// filters.
        /// </summary>
        void SetSelectedPriceRanges(ICollection<int> priceFilters, IProductSearchResult searchResults);

        /// <summary>
        /// Applies the requested attribute value ids to the attribute data in the search results.
        /// </summary>
        void TranslateAttributes(ICollection<string> attributeValueIds, IProductSearchResult searchResults);
    }
}
