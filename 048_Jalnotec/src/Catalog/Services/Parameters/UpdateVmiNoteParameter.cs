/*
 * Combines location, bin and note ids with the text and IncludeOnOrder flag of an API note model
 * into a note update request.
 */
using System;
using Jalnotec.Core.Services;
using Jalnotec.Catalog.WebApi.V1.ApiModels;

namespace Jalnotec.Catalog.Services.Parameters
{
    public class UpdateVmiNoteParameter : ParameterBase
    {
        public Guid VmiLocationId { get; set; }
        public Guid VmiBinId { get; set; }
        public Guid VmiNoteId { get; set; }
        public string Note { get; set; }
        public bool IncludeOnOrder { get; set; }

        public UpdateVmiNoteParameter(Guid vmiLocationId, Guid vmiBinId, Guid vmiNoteId, VmiNoteModel apiParameter)
        {
            VmiLocationId = vmiLocationId;
            VmiBinId = vmiBinId;
            VmiNoteId = vmiNoteId;
            // Note is copied even when blank; the UpdateVmiNote handler rejects that case.
            Note = apiParameter.Note;
            IncludeOnOrder = apiParameter.IncludeOnOrder;
        }
    }
}
