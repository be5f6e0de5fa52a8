/*
 * Product id held as a string plus optional configuration Guids; alternate inventory is included
 * unless set to false.
 */
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Inventory
{
    public class ProductAvailabilityParameter
    {
        public string ProductId { get; set; }

        public bool IncludeAlternateInventory { get; set; } = true;

        public List<System.Guid> Configuration { get; set; }
    }
}
