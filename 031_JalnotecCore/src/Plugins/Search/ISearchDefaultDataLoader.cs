/*
 * Loads default search data through the unit of work the caller passes in.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Search
{
    using Jalnotec.Core.Interfaces.Data;

    public interface ISearchDefaultDataLoader : IDependency
    {
        void LoadDefaultData(IUnitOfWork unitOfWork);
    }
}
