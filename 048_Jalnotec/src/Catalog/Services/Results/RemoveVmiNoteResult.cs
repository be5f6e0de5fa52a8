/*
 * Holds the VMI note entity affected by a removal, plus a bin.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class RemoveVmiNoteResult : ResultBase
    {
        public VmiNote VmiNote { get; set; }

        public VmiBin VmiBin { get; set; }
    }
}
