/*
 * Holds the VMI location entity affected by a removal.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class RemoveVmiLocationResult : ResultBase
    {
        public VmiLocation VmiLocation { get; set; }
    }
}
