/*
 * Paged currency result whose GetCurrencyResults starts as an empty Collection in the constructor,
 * so handlers can add items directly.
 */
using Jalnotec.Core.Services;
using System.Collections.Generic;
using System.Collections.ObjectModel;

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
