using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    /// <summary>
    /// Represents the collection of currency models for a given country.
    /// </summary>
    public class CurrencyCollectionModel : BaseModel
    {
        /// <summary>
        /// Gets or sets the currencies.
        /// </summary>
        /// <value>The currencies.</value>
        public ICollection<CurrencyModel> Currencies { get; set; }
    }
}
