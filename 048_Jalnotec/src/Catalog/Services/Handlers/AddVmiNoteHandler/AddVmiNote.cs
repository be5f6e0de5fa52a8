/*
 * Validates the note text and inserts a new VmiNote row for the bin named by the parameter. It
 * leaves the entity on result.VmiNote for CreateGetVmiNoteResult (Order 800) to shape into the
 * response.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiNoteHandler
{
    [DependencyName(nameof(AddVmiNote))]
    public sealed class AddVmiNote : HandlerBase<AddVmiNoteParameter, AddVmiNoteResult>
    {
        public override int Order => 700;

        public override AddVmiNoteResult Execute(IUnitOfWork unitOfWork, AddVmiNoteParameter parameter, AddVmiNoteResult result)
        {
            // A blank note ends the chain before any repository is touched, so no empty note is
            // inserted by this handler.
            if (parameter.Note.IsBlank())
            {
                return this.CreateErrorServiceResult(result, SubCode.RequiredFieldsMissing, MessageProvider.Current.Vmi_EmptyNote_BadRequest);
            }

            var vmiNote = unitOfWork.GetRepository<VmiNote>().Create();
            // The bin id comes from the parameter; GetVmiBin (Order 600) has already loaded that
            // bin through the bin service and stopped the chain if the load failed.
            vmiNote.VmiBinId = parameter.VmiBinId;
            vmiNote.Note = parameter.Note;
            vmiNote.IncludeOnOrder = parameter.IncludeOnOrder;

            unitOfWork.GetRepository<VmiNote>().Insert(vmiNote);

            result.VmiNote = vmiNote;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
