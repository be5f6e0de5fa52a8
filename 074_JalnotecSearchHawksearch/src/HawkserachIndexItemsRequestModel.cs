/*
 * Bulk request body that pairs a target index name with the items to write to it.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Hawksearch
{
    public class HawkserachIndexItemsRequestModel<T>
    {
        public string IndexName { get; set; }

        public IEnumerable<T> Items { get; set; }
    }
}
