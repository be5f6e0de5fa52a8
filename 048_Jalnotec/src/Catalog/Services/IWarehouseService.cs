/*
 * Declares warehouse list and single lookups, each taking its own parameter object and returning
 * its result type, with the shared interceptable marking.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Catalog.Services
{
    [DependencyInterceptable]
    public interface IWarehouseService : IDependency
    {
        GetWarehouseCollectionResult GetWarehouseCollection(GetWarehouseCollectionParameter parameter);

        GetWarehouseResult GetWarehouse(GetWarehouseParameter parameter);
    }
}
