/*
 * Finds the note named by parameter.VmiNoteId among the VmiNotes of the bin GetVmiBin loaded, and
 * stores it on result.VmiNote for UpdateVmiNote.
 */
namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiNoteHandler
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

    [DependencyName(nameof(GetVmiNote))]
    public sealed class GetVmiNote : HandlerBase<UpdateVmiNoteParameter, UpdateVmiNoteResult>
    {
        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override UpdateVmiNoteResult Execute(IUnitOfWork unitOfWork, UpdateVmiNoteParameter parameter, UpdateVmiNoteResult result)
        {
            // The match is by Id within this bin only, so a note id from another bin yields null
            // here.
            result.VmiNote = result.VmiBin.VmiNotes.FirstOrDefault(o => o.Id == parameter.VmiNoteId);
            // A missing note ends the chain with SubCode.NotFound, so UpdateVmiNote never sees a
            // null note.
            if (result.VmiNote == null)
            {
                return CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Vmi_VmiNoteNotFound);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
