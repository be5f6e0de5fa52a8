/*
 * Dependency contract with one call that loads front-end resource data into the database.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming
{
    public interface IFrontEndResourceDataLoader : IDependency
    {
        void LoadDataIntoDb();
    }
}
