/*
 * Request parameter for the address-field handler; it adds no fields beyond ParameterBase.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Websites.Services.Parameters
{
    public class GetAddressFieldCollectionParameter : ParameterBase
    {
    }
}
