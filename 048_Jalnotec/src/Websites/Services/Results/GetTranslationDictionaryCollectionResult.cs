/*
 * Carries paged translation dictionary data as a query and as a materialized collection. No
 * constructor sets TranslationDictionaries, so it starts null.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Websites.Services.Results
{
    [System.Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    public class GetTranslationDictionaryCollectionResult : PagingResultBase
    {
        public ICollection<TranslationDictionary> TranslationDictionaries { get; set; }

        public IQueryable<TranslationDictionary> TranslationDictionaryQuery { get; set; }
    }
}
