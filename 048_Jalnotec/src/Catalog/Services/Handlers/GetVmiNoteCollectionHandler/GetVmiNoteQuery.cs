/*
 * Seeds the VMI note query with the whole VmiNote table so that later handlers can filter, sort,
 * page and run it.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiNoteCollectionHandler
{
    [DependencyName("GetVmiNoteQuery")]
    public sealed class GetVmiNoteQuery : HandlerBase<GetVmiNoteCollectionParameter, GetVmiNoteCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override GetVmiNoteCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiNoteCollectionParameter parameter, GetVmiNoteCollectionResult result)
        {
            // Any query already on the result is replaced. The Order of 700 must stay below
            // ApplyFiltering's 800, because that handler reads this query.
            result.VmiNoteQuery = unitOfWork.GetRepository<VmiNote>().GetTable();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
