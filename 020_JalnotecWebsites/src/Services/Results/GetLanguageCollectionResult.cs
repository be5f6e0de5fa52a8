/*
 * Paged language result whose GetLanguageResults starts as an empty Collection, so handlers can
 * append without creating it first.
 */
using Jalnotec.Core.Services;
using System.Collections.Generic;
using System.Collections.ObjectModel;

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
