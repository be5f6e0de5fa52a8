/*
 * Narrows the VMI bin query to one page by passing it, with the request parameter, to the base
 * class's generic ApplyPaging, then stores the paged query back on the result. Its Order 800 sits
 * between ApplySort (700) and ExecuteQuery (900), which reads the paged query.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetVmiBinCollectionHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName("ApplyPaging")]
    public sealed class ApplyPaging : HandlerBase<GetVmiBinCollectionParameter, GetVmiBinCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 800;
            }
        }

        public override GetVmiBinCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiBinCollectionParameter parameter, GetVmiBinCollectionResult result)
        {
            result.VmiBinQuery = this.ApplyPaging<VmiBin>(unitOfWork, parameter, result, result.VmiBinQuery);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
