/*
 * Groups a set of tree filters with a total result count, as a plain data holder.
 */
namespace Jalnotec.Spire.Models
{
    using System.Collections.Generic;

    public class TreeFilterCollectionModel
    {
        public IEnumerable<TreeFilterModel> Filters { get; set; }

        public int TotalResults { get; set; }
    }
}
