/*
 * Paged country result holding a Country query, per-country results and the CountryCollection
 * list. The constructor starts both lists empty, while CountryQuery stays null until a handler
 * sets it.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Websites.Services.Results
{
    public class GetCountryCollectionResult : PagingResultBase
    {
        public GetCountryCollectionResult()
        {
            this.GetCountryResults = new List<GetCountryResult>();
            this.CountryCollection = new List<Country>();
        }

        public IQueryable<Country> CountryQuery { get; set; }
        
        public ICollection<GetCountryResult> GetCountryResults { get; set; }

        /// <summary>
        /// The value returned from the GetCountryCollection endpoint.
        /// </summary>
        public IList<Country> CountryCollection { get; set; }
    }
}
