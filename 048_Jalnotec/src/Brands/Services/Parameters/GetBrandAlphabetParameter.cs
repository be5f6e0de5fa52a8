/*
 * Request parameter for the brand alphabet query. It adds no members to ParameterBase.
 */
namespace Jalnotec.Brands.Services.Parameters
{
    using Jalnotec.Core.Services;

    public class GetBrandAlphabetParameter : ParameterBase
    {
    }
}
