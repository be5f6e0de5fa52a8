/*
 * Paging parameter for site message collections, filtering by name and language codes, with flags
 * for base messages and language filtering.
 */
namespace Jalnotec.Websites.Services.Parameters
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Services;

    [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    public class GetSiteMessageCollectionParameter : PagingParameterBase
    {
        public string Name { get; set; }

        /// <summary>
        /// Null unless set, as the class never assigns it.
        /// </summary>
        public List<string> LanguageCodes { get; set; }

        public bool GetBaseMessages { get; set; }

        public bool FilterByLanguage { get; set; }
    }
}
