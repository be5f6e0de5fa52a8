using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    /// <summary>
    /// Represents the collection of language models.
    /// </summary>
    public class LanguageCollectionModel : BaseModel
    {
        /// <summary>
        /// Gets or sets the languages.
        /// </summary>
        /// <value>The languages.</value>
        public ICollection<LanguageModel> Languages { get; set; }
    }
}
