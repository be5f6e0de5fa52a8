/*
 * Declares default search data loading and custom property boost setup, both within a
 * caller-supplied IUnitOfWork.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Search
{
    public interface ISearchDefaultDataLoader : IDependency, IExtension
    {
        void LoadDefaultData(IUnitOfWork unitOfWork);

        void AddCustomPropertySearchBoosts(IUnitOfWork unitOfWork);
    }
}
