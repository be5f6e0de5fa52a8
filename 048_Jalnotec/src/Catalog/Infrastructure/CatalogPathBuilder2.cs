/*
 * Decides whether an incoming path lies under a catalog root or a product root. Each check first
 * removes a leading slash and the current microsite. It then tests the remaining path against the
 * roots of every language, which it takes from ICatalogPathBuilder and IPathBuilderUtilities.
 */
namespace Jalnotec.Catalog.Infrastructure
{
    using System;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Data.Entities;

    public sealed class CatalogPathBuilder2 : ICatalogPathBuilder2, IDependency
    {
        private readonly ICatalogPathBuilder pathBuilder;

        private readonly IPathBuilderUtilities pathBuilderUtilities;

        public CatalogPathBuilder2(ICatalogPathBuilder catalogPathBuilder, IPathBuilderUtilities pathBuilderUtilities)
        {
            this.pathBuilder = catalogPathBuilder;
            this.pathBuilderUtilities = pathBuilderUtilities;
        }

        /// <summary>
        /// The roots are only tested when the root for the given language is not null. An empty
        /// root in the list makes any path count as a catalog path. Otherwise the path must start
        /// with a root and "/", ignoring case. For example, "/b2b/Katalog/tools" with microsite
        /// "b2b" and root "katalog" is true, while a bare "katalog" is false.
        /// </summary>
        public bool IsCatalogPath(string path, Language? language = null)
        {
            if (path.StartsWith("/"))
            {
                path = path[1..];
            }

            if (!pathBuilderUtilities.GetMicrosite().IsBlank() && path.StartsWithIgnoreCase(pathBuilderUtilities.GetMicrosite() + "/"))
            {
                path = path[(pathBuilderUtilities.GetMicrosite().Length + 1)..];
            }

            var catalogUrlRoot = pathBuilderUtilities.GetCatalogRootPath(language);
            if (catalogUrlRoot != null)
            {
                var validRoots = this.pathBuilder.GetValidCatalogUrlRoots();
                foreach (var root in validRoots)
                {
                    if (root == string.Empty)
                    {
                        return true;
                    }

                    if (path.StartsWithIgnoreCase(root + "/"))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Follows the same rules as IsCatalogPath, applied to the product roots.
        /// </summary>
        public bool IsProductPath(string path, Language? language = null)
        {
            if (path.StartsWith("/"))
            {
                path = path[1..];
            }

            if (!pathBuilderUtilities.GetMicrosite().IsBlank() && path.StartsWithIgnoreCase(pathBuilderUtilities.GetMicrosite() + "/"))
            {
                path = path[(pathBuilderUtilities.GetMicrosite().Length + 1)..];
            }

            var productRootPath = pathBuilderUtilities.GetProductRootPath(language);
            if (productRootPath != null)
            {
                var validRoots = pathBuilderUtilities.GetValidProductUrlRoots();
                foreach (var root in validRoots)
                {
                    if (root == string.Empty)
                    {
                        return true;
                    }

                    if (path.StartsWithIgnoreCase(root + "/"))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
