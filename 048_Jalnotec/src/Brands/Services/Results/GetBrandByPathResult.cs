/*
 * Wraps one brand result found by path; it stays null until a handler sets it.
 */
namespace Jalnotec.Brands.Services.Results
{
    using Jalnotec.Core.Services;

    public class GetBrandByPathResult : ResultBase
    {
        public GetBrandResult GetBrandResult { get; set; }
    }
}
