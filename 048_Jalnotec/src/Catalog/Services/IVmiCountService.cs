/*
 * Declares get, add, batch add, list, remove and update calls for Vmi counts, each as one
 * parameter object in and one result out.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Catalog.Services
{
    [DependencyInterceptable]
    public interface IVmiCountService : ISingletonLifetime, IDependency
    {
        GetVmiCountResult GetVmiCount(GetVmiCountParameter parameter);

        AddVmiCountResult AddVmiCount(AddVmiCountParameter parameter);

        /// <summary>
        /// Batch adding uses its own parameter and result types, separate from AddVmiCount.
        /// </summary>
        AddVmiCountCollectionResult AddVmiCountCollection(AddVmiCountCollectionParameter parameter);

        GetVmiCountCollectionResult GetVmiCountCollection(GetVmiCountCollectionParameter parameter);

        RemoveVmiCountResult RemoveVmiCount(RemoveVmiCountParameter parameter);

        UpdateVmiCountResult UpdateVmiCount(UpdateVmiCountParameter parameter);
    }
}
