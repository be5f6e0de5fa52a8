/*
 * Holds the outcome of adding several VMI locations: a flag and a list of the input parameters
 * reported as collisions, and the per-location results, with both lists starting empty.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.Generic;

    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Core.Services;

    public class AddVmiLocationCollectionResult : ResultBase
    {
        public bool CollisionsDetected { get; set; }

        public IList<AddVmiLocationParameter> Collisions { get; set; } = new List<AddVmiLocationParameter>();

        public ICollection<AddVmiLocationResult> AddVmiLocationResultCollection { get; set; } = new List<AddVmiLocationResult>();
    }
}
