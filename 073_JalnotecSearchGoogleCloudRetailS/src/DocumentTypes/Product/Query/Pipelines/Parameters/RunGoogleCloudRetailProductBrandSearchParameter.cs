/*
 * Declares a parameter type for the brand search pipeline that adds no members.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class RunGoogleCloudRetailProductBrandSearchParameter : PipeParameterBase
    {
    }
}
