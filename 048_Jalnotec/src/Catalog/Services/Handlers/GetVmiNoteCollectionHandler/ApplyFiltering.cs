/*
 * Narrows the VMI note query to one bin, or, when GetAllBinNotesForLocation is set, to every bin
 * of one location. It then optionally narrows to a single note id.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using System.Linq;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiNoteCollectionHandler
{
    [DependencyName("ApplyFiltering")]
    public sealed class ApplyFiltering : HandlerBase<GetVmiNoteCollectionParameter, GetVmiNoteCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 800;
            }
        }

        public override GetVmiNoteCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiNoteCollectionParameter parameter, GetVmiNoteCollectionResult result)
        {
            if (parameter.GetAllBinNotesForLocation)
            {
                // Location mode filters through each note's bin, so VmiBinId is ignored in this
                // branch.
                result.VmiNoteQuery = result.VmiNoteQuery.Where(o => o.VmiBin.VmiLocationId == parameter.VmiLocationId);
            }
            else
            {
                result.VmiNoteQuery = result.VmiNoteQuery.Where(o => o.VmiBinId == parameter.VmiBinId);
            }

            // Example: with the flag false, VmiBinId B and VmiNoteId 7, only note 7 is kept, and
            // only if it belongs to bin B. A null VmiNoteId keeps every note of B.
            if (parameter.VmiNoteId.HasValue)
            {
                result.VmiNoteQuery = result.VmiNoteQuery.Where(o => o.Id == parameter.VmiNoteId.Value);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
