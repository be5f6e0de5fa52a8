/*
 * Holds the id of the bin to remove; it is set by the constructor and stays writable afterwards.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class RemoveVmiBinParameter : ParameterBase
    {
        public RemoveVmiBinParameter(Guid vmiBinId)
        {
            this.VmiBinId = vmiBinId;
        }

        public Guid VmiBinId
        {
            get;
            set;
        }
    }
}
