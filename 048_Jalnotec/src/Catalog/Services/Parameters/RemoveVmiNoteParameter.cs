/*
 * Identifies one note by its location, bin and note ids, which the constructor takes in that
 * order. All three are Guids, so swapped arguments still compile.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services.Parameters
{
    public class RemoveVmiNoteParameter : ParameterBase
    {
        public Guid VmiLocationId { get; set; }
        public Guid VmiBinId { get; set; }
        public Guid VmiNoteId { get; set; }

        public RemoveVmiNoteParameter(Guid vmiLocationId, Guid vmiBinId, Guid vmiNoteId)
        {
            VmiLocationId = vmiLocationId;
            VmiBinId = vmiBinId;
            VmiNoteId = vmiNoteId;
        }
    }
}
