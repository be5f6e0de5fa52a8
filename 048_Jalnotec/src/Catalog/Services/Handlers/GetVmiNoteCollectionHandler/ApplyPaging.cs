/*
 * Applies paging to the VMI note query through the base class's ApplyPaging helper, which receives
 * the parameter and the result, and stores the returned query back on the result.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiNoteCollectionHandler
{
    [DependencyName("ApplyPaging")]
    public sealed class ApplyPaging : HandlerBase<GetVmiNoteCollectionParameter, GetVmiNoteCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 1000;
            }
        }

        public override GetVmiNoteCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiNoteCollectionParameter parameter, GetVmiNoteCollectionResult result)
        {
            // Runs after the descending CreatedOn sort (900) and before ExecuteQuery (1100), so
            // pages are cut from the sorted query before it is listed.
            result.VmiNoteQuery = this.ApplyPaging<VmiNote>(unitOfWork, parameter, result, result.VmiNoteQuery);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
