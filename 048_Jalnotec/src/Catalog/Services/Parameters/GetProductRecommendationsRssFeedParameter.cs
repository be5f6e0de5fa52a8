/*
 * Carries no inputs of its own beyond what ParameterBase supplies.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using Jalnotec.Core.Services;

    public class GetProductRecommendationsRssFeedParameter : ParameterBase
    {
    }
}
