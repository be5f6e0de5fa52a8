/*
 * Runs the sorted and paged VMI bin query and stores the resulting list on result.VmiBins. Its
 * Order 900 places it after ApplySort (700) and ApplyPaging (800).
 */
namespace Jalnotec.Catalog.Services.Handlers.GetVmiBinCollectionHandler
{
    using System.Linq;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery : HandlerBase<GetVmiBinCollectionParameter, GetVmiBinCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 900;
            }
        }

        public override GetVmiBinCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiBinCollectionParameter parameter, GetVmiBinCollectionResult result)
        {
            // ToList is where the deferred query is actually executed.
            result.VmiBins = result.VmiBinQuery.ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
