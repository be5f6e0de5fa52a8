/*
 * Declares two services that return restricted pages, one as untyped objects and one as PageModel
 * instances.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Spire.Models;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query
{
    public interface IContentPageFilterService : IDependency
    {
        IEnumerable<object> GetRestrictedPages();
    }

    public interface ISpireContentPageFilterService : IDependency
    {
        public IEnumerable<PageModel> GetRestrictedPages();
    }
}
