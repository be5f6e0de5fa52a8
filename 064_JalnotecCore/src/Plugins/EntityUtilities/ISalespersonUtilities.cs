/*
 * Declares one parameterless method that returns the default Salesperson entity.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface ISalespersonUtilities : IDependency
    {
        Salesperson GetDefaultSalesperson();
    }
}
