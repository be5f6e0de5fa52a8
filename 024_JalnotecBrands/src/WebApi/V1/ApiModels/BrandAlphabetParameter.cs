/*
 * Alphabet request parameter that adds nothing beyond what BaseParameter provides.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.WebApi;
    using Newtonsoft.Json;

    public class BrandAlphabetParameter : BaseParameter
    {
    }
}
