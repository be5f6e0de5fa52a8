/*
 * Supplies navigation links for the category menu, with an optional depth limit and a matching
 * cache reset.
 */
namespace Jalnotec.ContentLibrary.Providers
{
    using System.Collections.ObjectModel;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.WebFramework.Mvc;

    public interface ICatalogLinkProvider : IDependency
    {
        ReadOnlyCollection<NavLinkDto> GetCategoryMenuLinks(int? maxDepth = null);

        void ResetCategoryMenuCache(int? maxDepth = null);
    }
}
