/*
 * Builds, without running it, the bin query for the VMI bin count chain and stores it on the
 * result for later handlers. The query covers all VmiBin rows, or only one location's bins when
 * VmiLocationId is set.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiBinCountHandler
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("GetVmiBinQuery")]
    public sealed class GetVmiBinQuery : HandlerBase<GetVmiBinCountParameter, GetVmiBinCountResult>
    {
        public override int Order => 600;

        public override GetVmiBinCountResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiBinCountParameter parameter,
          GetVmiBinCountResult result)
        {
            // When VmiLocationId is null, the first operand is true for every row, so no bin is
            // excluded.
            result.VmiBinQuery = unitOfWork.GetRepository<VmiBin>().GetTable().Where(x => !parameter.VmiLocationId.HasValue || x.VmiLocationId == parameter.VmiLocationId.Value);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
