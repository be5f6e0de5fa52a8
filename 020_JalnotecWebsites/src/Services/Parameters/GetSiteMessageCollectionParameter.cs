using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Websites.Services.Parameters
{
    public class GetSiteMessageCollectionParameter : PagingParameterBase
    {
        public string Name { get; set; }
        /// <summary>
        /// Starts null, not empty. Readers must handle null.
        /// </summary>
        public List<string> LanguageCodes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to get base site messages when language specific message is not found.
        /// </summary>
        public bool GetBaseMessages { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to filter messages by language.
        /// </summary>
        public bool FilterByLanguage { get; set; }        
    }
}
