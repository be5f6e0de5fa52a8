/*
 * Records the count for the bin that AddVmiBin staged. It inserts one VmiCount with the bin id,
 * its product and its LastCountQty. Its Order of 750 places it between AddVmiBin (700) and
 * CreateGetVmiBinResult (800). If no bin was staged, it returns bin-not-found, inserts nothing and
 * does not call the next handler.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiBinHandler
{
    /// <summary>
    /// Handles adding a VmiCount.
    /// </summary>
    [DependencyName("AddVmiCount")]
    public sealed class AddVmiCount : HandlerBase<AddVmiBinParameter, AddVmiBinResult>
    {
        public override int Order => 750;

        public override AddVmiBinResult Execute(IUnitOfWork unitOfWork, AddVmiBinParameter parameter, AddVmiBinResult result)
        {
            VmiBin vmiBin = result.VmiBin;
            if (vmiBin == null)
            {
                return this.CreateErrorServiceResult<AddVmiBinResult>(result, SubCode.DataNotFound, MessageProvider.Current.Vmi_VmiBinNotFound);
            }

            IRepository<VmiCount> vmiCountRepository = unitOfWork.GetRepository<VmiCount>();
            VmiCount vmiCount = vmiCountRepository.Create();
            vmiCount.VmiBinId = vmiBin.Id;
            vmiCount.ProductId = vmiBin.ProductId;
            vmiCount.Count = vmiBin.LastCountQty;
            vmiCountRepository.Insert(vmiCount);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
