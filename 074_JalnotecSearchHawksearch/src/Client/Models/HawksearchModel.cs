/*
 * Holds a list-valued document Id, exposed as one string for shared search code, plus a
 * batch-delete request shape.
 */
using System.Collections.Generic;
using Jalnotec.Search.Shared;
using System.Linq;

namespace Jalnotec.Search.Hawksearch.Client.Models
{
    public class HawksearchModel : ISearchObject
    {
        /// <summary>
        /// Returns null when the Id list is empty.
        /// </summary>
        string ISearchObject.Id => Id.FirstOrDefault();
        public List<string> Id { get; set; }
    }

    public class HawkserachDeleteItemsRequestModel
    {
        public string IndexName { get; set; }

        public IEnumerable<string> Ids { get; set; }
    }
}
