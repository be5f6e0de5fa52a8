/*
 * Holds the id of the location to remove, set by the constructor and writable afterwards.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services.Parameters
{
    public class RemoveVmiLocationParameter : ParameterBase
    {
        public Guid VmiLocationId { get; set; }

        public RemoveVmiLocationParameter(Guid vmiLocationId)
        {
            VmiLocationId = vmiLocationId;
        }
    }
}
