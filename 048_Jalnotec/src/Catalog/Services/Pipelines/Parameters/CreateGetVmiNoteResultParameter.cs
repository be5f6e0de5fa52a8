/*
 * Input for CreateGetVmiNoteResult, wrapping the VmiNote passed to the constructor.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class CreateGetVmiNoteResultParameter : PipeParameterBase
    {
        public CreateGetVmiNoteResultParameter(VmiNote vmiNote)
        {
            this.VmiNote = vmiNote;
        }

        public VmiNote VmiNote { get; set; }
    }
}
