/*
 * API shape of the brand alphabet: a collection of letters, each with its count.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.WebApi;
    using Newtonsoft.Json;

    public class BrandAlphabetLetterModel
    {
        public string Letter { get; set; }

        public int Count { get; set; }
    }

    public class BrandAlphabetModel : BaseModel
    {
        /// <summary>
        /// This is not initialized, so it is null until something sets it.
        /// </summary>
        public ICollection<BrandAlphabetLetterModel> Alphabet { get; set; }
    }
}
