using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    /// <summary>
    /// Represents the collection of Translation Dictionary models.
    /// </summary>
    public class TranslationDictionaryCollectionModel : BaseModel
    {
        /// <summary>
        /// Gets or sets the Translation Dictionaries.
        /// </summary>
        /// <value>The Translation Dictionaries.</value>
        public ICollection<TranslationDictionaryModel> TranslationDictionaries { get; set; }

        /// <summary>
        /// Paging details for the returned page of Translation Dictionary entries, in the same
        /// shape as for Site Messages.
        /// </summary>
        public PaginationModel Pagination { get; set; }
    }
}
