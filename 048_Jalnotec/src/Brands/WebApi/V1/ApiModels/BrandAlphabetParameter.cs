/*
 * Request parameter for the brand alphabet; it adds nothing to the base parameter.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    public class BrandAlphabetParameter : BaseParameter
    {
    }
}
