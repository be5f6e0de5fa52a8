/*
 * Declares list, get, add, update and removal calls for Vmi locations, each a single parameter
 * object in and result out, and inherits ISingletonLifetime.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Catalog.Services
{
    [DependencyInterceptable]
    public interface IVmiLocationService : ISingletonLifetime, IDependency
    {
        GetVmiLocationCollectionResult GetVmiLocationCollection(GetVmiLocationCollectionParameter parameter);

        GetVmiLocationResult GetVmiLocation(GetVmiLocationParameter parameter);

        RemoveVmiLocationResult RemoveVmiLocation(RemoveVmiLocationParameter parameter);

        /// <summary>
        /// Both removal and adding have single and batch forms with separate parameter types, so an
        /// implementation has to supply each.
        /// </summary>
        BatchRemoveVmiLocationResult BatchRemoveVmiLocation(BatchRemoveVmiLocationParameter parameter);

        AddVmiLocationResult AddVmiLocation(AddVmiLocationParameter parameter);

        AddVmiLocationCollectionResult AddVmiLocationCollection(AddVmiLocationCollectionParameter parameter);

        UpdateVmiLocationResult UpdateVmiLocation(UpdateVmiLocationParameter parameter);
    }
}
