/*
 * For a website and a URL segment, returns the set of language ids under which the segment is a
 * catalog, brand or product path.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Catalog
{
    public interface ICatalogPathFinder : IDependency, IExtension
    {
        ISet<Guid> GetLanguageIdsForCatalogUrlPath(Guid websiteId, string urlSegment);

        ISet<Guid> GetLanguageIdsForBrandPath(Guid websiteId, string urlSegment);

        ISet<Guid> GetLanguageIdsForProductPath(Guid websiteId, string urlSegment);
    }
}
