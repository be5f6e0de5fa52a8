/*
 * Holds the VMI count entity affected by a removal, plus a bin.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class RemoveVmiCountResult : ResultBase
    {
        public VmiCount VmiCount { get; set; }

        public VmiBin VmiBin { get; set; }
    }
}
