/*
 * Declares deletion of content by key, one at a time or in batches, and removal of every widget on
 * a page.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    public interface IDeleteService : IDependency
    {
        void Delete(int contentKey);

        void Delete(IEnumerable<int> contentKeys, bool isVariant = false);

        void DeleteAllWidgetsOnPage(int contentKey);
    }
}
