/*
 * Archives the VMI bin that GetVmiBin (600) placed on the result. If no bin is present, it ends
 * the chain with NotFound instead.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.RemoveVmiBinHandler
{
    [DependencyName(nameof(RemoveVmiBin))]
    public sealed class RemoveVmiBin : HandlerBase<RemoveVmiBinParameter, RemoveVmiBinResult>
    {
        public override int Order => 700;

        public override RemoveVmiBinResult Execute(IUnitOfWork unitOfWork, RemoveVmiBinParameter parameter, RemoveVmiBinResult result)
        {
            if (result.VmiBin == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Vmi_VmiBinNotFound);
            }

            // The entity is archived through its own method, not removed through a repository
            // Delete.
            result.VmiBin.Archive();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
