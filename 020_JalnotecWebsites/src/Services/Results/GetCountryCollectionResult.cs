/*
 * Paged country result carrying a query, per-country results and loaded entities; both collections
 * start as empty lists, not null.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Websites.Services.Results
{
    public class GetCountryCollectionResult : PagingResultBase
    {
        public IQueryable<Country> CountryQuery { get; set; }

        public ICollection<GetCountryResult> GetCountryResults { get; set; } = new List<GetCountryResult>();

        public IList<Country> CountryCollection { get; set; } = new List<Country>();
    }
}
