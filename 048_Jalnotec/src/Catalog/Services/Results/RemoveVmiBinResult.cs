/*
 * Holds the VMI bin entity affected by a removal.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class RemoveVmiBinResult : ResultBase
    {
        public VmiBin VmiBin { get; set; }
    }
}
