/*
 * Submits several VMI locations at once, with a ValidationOnly flag; the collection starts as an
 * empty list rather than null.
 */
using Jalnotec.Core.WebApi;
using System.Collections.Generic;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiLocationBatchCollectionParameter : BaseParameter
    {
        public bool ValidationOnly { get; set; }

        public ICollection<VmiLocationModel> VmiLocations { get; set; } = new List<VmiLocationModel>();
    }
}
