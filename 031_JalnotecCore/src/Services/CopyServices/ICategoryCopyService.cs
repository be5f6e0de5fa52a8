/*
 * Declares copying a Category for a target Website and returning the resulting Category.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Services.CopyServices
{
    public interface ICategoryCopyService : IDependency
    {
        Category Copy(Category category, Website website);
    }
}
