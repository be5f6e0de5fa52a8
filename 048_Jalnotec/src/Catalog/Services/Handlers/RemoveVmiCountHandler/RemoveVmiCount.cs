/*
 * Deletes the VMI count found by GetVmiCount (700) through the repository, then continues the
 * chain.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.RemoveVmiCountHandler
{
    [DependencyName(nameof(RemoveVmiCount))]
    public sealed class RemoveVmiCount : HandlerBase<RemoveVmiCountParameter, RemoveVmiCountResult>
    {
        public override int Order => 800;

        public override RemoveVmiCountResult Execute(IUnitOfWork unitOfWork, RemoveVmiCountParameter parameter, RemoveVmiCountResult result)
        {
            // result.VmiCount is non-null here because GetVmiCount ends the chain when no count is
            // found.
            unitOfWork.GetRepository<VmiCount>().Delete(result.VmiCount);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
