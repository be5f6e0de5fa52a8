/*
 * Orders the VMI note query newest first by CreatedOn and passes it on.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using System.Linq;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiNoteCollectionHandler
{
    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetVmiNoteCollectionParameter, GetVmiNoteCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 900;
            }
        }

        public override GetVmiNoteCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiNoteCollectionParameter parameter, GetVmiNoteCollectionResult result)
        {
            // This sort replaces any earlier ordering and must be on the query before paging and
            // ToList. Its Order of 900 falls between ApplyFiltering (800) and ApplyPaging (1000).
            result.VmiNoteQuery = result.VmiNoteQuery.OrderByDescending(o => o.CreatedOn);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
