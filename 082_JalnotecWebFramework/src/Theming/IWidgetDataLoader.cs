/*
 * Dependency contract with one call that loads widget data into the database.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming
{
    public interface IWidgetDataLoader : IDependency
    {
        void LoadDataIntoDb();
    }
}
