/*
 * API response for a brand alphabet, pairing each letter with a count, built on the shared base
 * model.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System.Collections.Generic;

    using Jalnotec.Core.WebApi;

    public class BrandAlphabetLetterModel
    {
        public string Letter { get; set; }

        public int Count { get; set; }
    }

    public class BrandAlphabetModel : BaseModel
    {
        public ICollection<BrandAlphabetLetterModel> Alphabet { get; set; }
    }
}
