using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    /// <summary>
    /// Represents the collection of state models for a given country.
    /// </summary>
    public class StateCollectionModel : BaseModel
    {
        /// <summary>
        /// Gets or sets the states.
        /// </summary>
        /// <value>The states.</value>
        public ICollection<StateModel> States { get; set; }
    }
}
