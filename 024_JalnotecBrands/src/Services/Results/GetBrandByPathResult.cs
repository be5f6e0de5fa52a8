/*
 * Wraps a brand result, so a lookup by path returns the same brand shape.
 */
namespace Jalnotec.Brands.Services.Results
{
    using Jalnotec.Core.Services;

    public class GetBrandByPathResult : ResultBase
    {
        public GetBrandResult GetBrandResult { get; set; }
    }
}
