/*
 * Declares dealer list and single-dealer lookups, each taking its own parameter object and
 * returning a matching result, with the interceptable marking.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Dealers.Services.Parameters;
using Jalnotec.Dealers.Services.Results;

namespace Jalnotec.Dealers.Services
{
    [DependencyInterceptable]
    public interface IDealerService : IDependency
    {
        GetDealerCollectionResult GetDealerCollection(GetDealerCollectionParameter parameter);

        GetDealerResult GetDealer(GetDealerParameter parameter);
    }
}
