/*
 * Paged translation-dictionary result with a query and a collection; neither is initialized, so
 * both start null.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Websites.Services.Results
{
    public class GetTranslationDictionaryCollectionResult : PagingResultBase
    {
        public ICollection<TranslationDictionary> TranslationDictionaries { get; set; }

        public IQueryable<TranslationDictionary> TranslationDictionaryQuery { get; set; }
    }
}
