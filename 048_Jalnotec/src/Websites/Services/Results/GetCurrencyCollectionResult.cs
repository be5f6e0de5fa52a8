/*
 * Paged list of per-currency results. The constructor starts GetCurrencyResults as an empty
 * Collection, so entries can be added without a null check.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Websites.Services.Results
{
    public class GetCurrencyCollectionResult : PagingResultBase
    {
        public GetCurrencyCollectionResult()
        {
            this.GetCurrencyResults = new Collection<GetCurrencyResult>();
        }
        
        public ICollection<GetCurrencyResult> GetCurrencyResults { get; set; }
    }
}
