/*
 * API model that wraps a collection of country models in one response.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    public class CountryCollectionModel : BaseModel
    {
        public ICollection<CountryModel> Countries { get; set; }
    }
}
