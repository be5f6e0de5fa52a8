/*
 * Declares create, read, count, update and removal calls for Vmi bins, each one parameter object
 * in and one result out; it also inherits ISingletonLifetime.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Catalog.Services
{
    [DependencyInterceptable]
    public interface IVmiBinService : ISingletonLifetime, IDependency
    {
        GetVmiBinResult GetVmiBin(GetVmiBinParameter parameter);

        AddVmiBinResult AddVmiBin(AddVmiBinParameter parameter);

        GetVmiBinCollectionResult GetVmiBinCollection(GetVmiBinCollectionParameter parameter);

        GetVmiBinCountResult GetVmiBinCount(GetVmiBinCountParameter parameter);

        RemoveVmiBinResult RemoveVmiBin(RemoveVmiBinParameter parameter);

        /// <summary>
        /// Removal comes in single and batch forms, and adding in single and collection forms, each
        /// with its own parameter type, so an implementation supplies every form.
        /// </summary>
        BatchRemoveVmiBinResult BatchRemoveVmiBin(BatchRemoveVmiBinParameter parameter);

        UpdateVmiBinResult UpdateVmiBin(UpdateVmiBinParameter parameter);

        AddVmiBinCollectionResult AddVmiBinCollection(AddVmiBinCollectionParameter parameter);
    }
}
