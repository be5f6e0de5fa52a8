/*
 * Validates the new note text and writes it, with the IncludeOnOrder flag, onto the VmiNote found
 * by GetVmiNote.
 */
namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiNoteHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(UpdateVmiNote))]
    public sealed class UpdateVmiNote : HandlerBase<UpdateVmiNoteParameter, UpdateVmiNoteResult>
    {
        public override int Order
        {
            get
            {
                return 800;
            }
        }

        public override UpdateVmiNoteResult Execute(IUnitOfWork unitOfWork, UpdateVmiNoteParameter parameter, UpdateVmiNoteResult result)
        {
            // A blank note is rejected with ValidationError, so a note's text cannot be emptied
            // through this update.
            if (parameter.Note.IsBlank())
            {
                return CreateErrorServiceResult(result, SubCode.ValidationError, MessageProvider.Current.Vmi_EmptyNote_BadRequest);
            }

            result.VmiNote.Note = parameter.Note;
            // IncludeOnOrder is copied whenever the text is valid, so the model's value always
            // replaces the stored one.
            result.VmiNote.IncludeOnOrder = parameter.IncludeOnOrder;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
