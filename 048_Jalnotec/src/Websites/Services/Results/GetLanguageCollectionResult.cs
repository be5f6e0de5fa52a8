/*
 * Paged list of per-language results. The constructor starts GetLanguageResults as an empty
 * Collection, so entries can be added without a null check.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Jalnotec.Core.Services;

namespace Jalnotec.Websites.Services.Results
{
    public class GetLanguageCollectionResult : PagingResultBase
    {
        public GetLanguageCollectionResult()
        {
            this.GetLanguageResults = new Collection<GetLanguageResult>();
        }
        
        public ICollection<GetLanguageResult> GetLanguageResults { get; set; }
    }
}
