/*
 * Runs the composed VMI note query with ToList and stores the materialised notes on the result.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using System.Linq;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiNoteCollectionHandler
{
    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery : HandlerBase<GetVmiNoteCollectionParameter, GetVmiNoteCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 1100;
            }
        }

        public override GetVmiNoteCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiNoteCollectionParameter parameter, GetVmiNoteCollectionResult result)
        {
            // Filtering, sorting and paging must be applied to VmiNoteQuery before this point.
            // Changes made to the query afterwards do not affect VmiNotes.
            result.VmiNotes = result.VmiNoteQuery.ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
