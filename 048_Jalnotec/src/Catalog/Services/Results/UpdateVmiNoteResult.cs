/*
 * Holds the outcome of updating a VMI note: the entity, its result object and a bin.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class UpdateVmiNoteResult : ResultBase
    {
        public VmiNote VmiNote { get; set; }

        public GetVmiNoteResult GetVmiNoteResult { get; set; }

        public VmiBin VmiBin { get; set; }
    }
}
