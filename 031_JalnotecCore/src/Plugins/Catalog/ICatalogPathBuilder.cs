/*
 * Declares how catalog URL paths are built from a raw path, a category, a category plus a product,
 * or a product alone, and how path prefixes are stripped. Each member takes an optional Language
 * that defaults to null, so callers may leave it out.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Catalog
{
    public interface ICatalogPathBuilder : IDependency
    {
        string MakeCatalogUrlPath(string catalogPath, Language language = null);

        string MakeCatalogUrlPath(Category category, Language language = null);

        string MakeCatalogUrlPath(Category category, Product product, Language language = null);

        /// <summary>
        /// Takes the product by its URL segment plus a micrositeOverride string, not as a Product
        /// entity.
        /// </summary>
        string MakeCatalogUrlPath(Category category, string productUrlSegment, string micrositeOverride, Language language = null);

        string MakeCanonicalProductUrlPath(string productUrlSegment, Language language = null);

        string MakeCanonicalProductUrlPath(Product product, Language language = null);

        string MakeCanonicalProductUrlPath(Product product, string micrositeOverride, Language language = null);

        string GetUrlSegmentSequence(Category category, Language language = null);

        string GetUrlSegmentSequence(Category category, Product product, Language language = null);

        string RemoveUrlPathPrefixes(string path, Language language = null);
    }
}
