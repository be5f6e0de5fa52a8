/*
 * Adds no members; everything comes from the ResultBase it extends.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Configurator.Services.Results
{
    public class AddConfigurationToCartResult : ResultBase
    {
    }
}
