/*
 * Finds the count record named by parameter.VmiCountId among the VmiCounts of the bin GetVmiBin
 * loaded, and stores it on result.VmiCount for UpdateVmiCount to change.
 */
namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiCountHandler
{
    using System.Linq;

    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName(nameof(GetVmiCount))]
    public sealed class GetVmiCount : HandlerBase<UpdateVmiCountParameter, UpdateVmiCountResult>
    {
        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override UpdateVmiCountResult Execute(IUnitOfWork unitOfWork, UpdateVmiCountParameter parameter, UpdateVmiCountResult result)
        {
            // The match is by Id within this bin only, so a count id that belongs to another bin
            // gives null here rather than that bin's record.
            result.VmiCount = result.VmiBin.VmiCounts.FirstOrDefault(o => o.Id == parameter.VmiCountId);
            // A missing count ends the chain with SubCode.NotFound before UpdateVmiCount can
            // dereference it.
            if (result.VmiCount == null)
            {
                return CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Vmi_BinCountNotFound);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
