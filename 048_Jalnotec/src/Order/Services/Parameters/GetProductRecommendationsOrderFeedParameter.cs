/*
 * An empty parameter type: the order feed handlers receive no input through it.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Order.Services.Parameters
{
    public class GetProductRecommendationsOrderFeedParameter : ParameterBase
    {
    }
}
