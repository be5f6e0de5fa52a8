using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Plugins.Catalog
{
    /// <summary>
    /// Language arguments left null use the current site context language.
    /// </summary>
    public interface ICatalogPathBuilder : IDependency, IExtension
    {
        string MakeCatalogUrlPath(string catalogPath, Language language = null);

        /// <summary>
        /// Makes a url path to the category page for the provided category
        /// </summary>
        /// <param name="category">Category to be used on the url</param>
        /// <param name="language">Language to use, if null, dynamically gets the language from the ISiteContext</param>
        /// <returns>Category url path</returns>
        string MakeCatalogUrlPath(ICategory category, Language language = null);

        /// <summary>
        /// Makes a url path to the product page for the provided product
        /// </summary>
        /// <param name="category">Category of the parent category page, to be used on the url</param>
        /// <param name="product">Product to be used on the url</param>
        /// <param name="language">Language to use, if null, dynamically gets the language from the ISiteContext</param>
        /// <returns>Product url path</returns>
        string MakeCatalogUrlPath(ICategory category, Product product, Language language = null);

        /// <summary>
        /// Works the same as <see cref="MakeCatalogUrlPath(Jalnotec.Data.Entities.Dtos.Interfaces.ICategory,Jalnotec.Data.Entities.Product,Jalnotec.Data.Entities.Language)"/> but allows a microsite override 
        /// </summary>
        /// <param name="category">Category of the parent category page, to be used on the url</param>
        /// <param name="productUrlSegment">Product to be used on the url</param>
        /// <param name="micrositeOverride">microsite override to be used on the url</param>
        /// <param name="language">Language to use, if null, dynamically gets the language from the ISiteContext</param>
        /// <returns>Product url path with microsite override</returns>
        string MakeCatalogUrlPath(ICategory category, string productUrlSegment, string micrositeOverride, Language language = null);

        /// <summary>
        /// Works the same as <see cref="MakeCatalogUrlPath(Data.Entities.Dtos.Interfaces.ICategory,Data.Entities.Product,Data.Entities.Language)"/> but allows a microsite override 
        /// </summary>
        /// <param name="category">Category of the parent category page, to be used on the url</param>
        /// <param name="product">Product to be used on the url</param>
        /// <param name="micrositeOverride">microsite override to be used on the url</param>
        /// <param name="language">Language to use, if null, dynamically gets the language from the ISiteContext</param>
        /// <returns>Product url path with microsite override</returns>
        string MakeCatalogUrlPath(ICategory category, Product product, string micrositeOverride, Language language = null);

        /// <summary>
        /// Makes a url path to the product page using only the product segment of the previous path
        /// </summary>
        /// <param name="productUrlSegment">Name of the product to be used as the url segment</param>
        /// <param name="language">Language to use, if null, dynamically gets the language from the ISiteContext</param>
        /// <returns>Product detail page url</returns>
        string MakeCanonicalProductUrlPath(string productUrlSegment, Language language = null);

        /// <summary>
        /// Makes a url path to the product page using only the product segment of the previous path
        /// </summary>
        /// <param name="product">Product to be used on the url</param>
        /// <param name="language">Language to use, if null, dynamically gets the language from the ISiteContext</param>
        /// <returns>Product category url</returns>
        string MakeCanonicalProductUrlPath(Product product, Language language = null);

        /// <summary>
        /// Makes a url path to the product page using only the product segment of the previous path
        /// </summary>
        /// <param name="product">Product to be used on the url</param>
        /// <param name="micrositeOverride">microsite override to be used on the url</param>
        /// <param name="language">Language to use, if null, dynamically gets the language from the ISiteContext</param>
        /// <returns>Product url with microsite override</returns>
        string MakeCanonicalProductUrlPath(Product product, string micrositeOverride, Language language = null);

        /// <summary>
        /// Takes a segment that is already translated and uses the given site context rather than a
        /// Language.
        /// </summary>
        string MakeCanonicalProductUrlPath(string translatedUrlSegment, ISiteContext siteContext);

        /// <summary>
        /// Gets the sequence of urls as a single string for the url of a given category
        /// </summary>
        /// <param name="category">Category of the parent category page, to be used on the url</param>
        /// <param name="language">Language to use, if null, dynamically gets the language from the ISiteContext</param>
        /// <returns>String representing the urls all appended</returns>
        string GetUrlSegmentSequence(ICategory category, ILanguage language = null);

        /// <summary>
        /// Gets the sequence of urls as a single string for the url of a given category
        /// </summary>
        /// <param name="category">Category of the parent category page, to be used on the url</param>
        /// <param name="product">Product to be used on the url</param>
        /// <param name="language">Language to use, if null, dynamically gets the language from the ISiteContext</param>
        /// <returns>String representing the urls all appended</returns>
        string GetUrlSegmentSequence(ICategory category, Product product, Language language = null);

        /// <summary>
        /// Removes Prefixes off of url path
        /// </summary>
        /// <param name="path">Path to have prefix removed from it</param>
        string RemoveUrlPathPrefixes(string path, Language language = null);

        /// <summary>
        /// True when the path falls under one of the brand URL roots.
        /// </summary>
        bool IsBrandPath(string path, Language language = null);

        string GetBrandRootPath(Language language = null);

        string MakeBrandDetailUrlPath(Brand brand, Language language = null, string micrositeOverride = null);

        string MakeBrandDetailUrlPath(string brandUrlSegment, Language language = null, string micrositeOverride = null);

        /// <summary>
        /// Optional parts are appended after the brand root: product line, category, then product.
        /// </summary>
        string MakeBrandCatalogUrlPath(Brand brand, ProductLine productLine = null, ICategory category = null, Product product = null, Language language = null, string micrositeOverride = null);

        /// <summary>
        /// String-segment form of the brand catalog path, for callers that hold no brand entity.
        /// </summary>
        string MakeBrandCatalogUrlPath(string brandUrlSegment, string productLineUrlSegment = null, ICategory category = null, Product product = null, Language language = null, string micrositeOverride = null);

        /// <summary>
        /// Catalog roots as plain strings, one per configured translation.
        /// </summary>
        IEnumerable<string> GetValidCatalogUrlRoots();

        /// <summary>
        /// Extended form returning the root together with its translation details.
        /// </summary>
        IEnumerable<UriTranslationDto> GetValidCatalogUrlRootsExtended();

        /// <summary>
        /// Brand roots as plain strings, one per configured translation.
        /// </summary>
        IEnumerable<string> GetValidBrandUrlRoots();

        IEnumerable<UriTranslationDto> GetValidBrandUrlRootsExtended();
    }
}
