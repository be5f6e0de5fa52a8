/*
 * Parameter type that adds no members to ParameterBase.
 */
namespace Jalnotec.Websites.Services.Parameters
{
    using Jalnotec.Core.Services;

    public class GetAddressFieldCollectionParameter : ParameterBase
    {
    }
}
