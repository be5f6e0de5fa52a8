/*
 * Wraps the single category entity returned by a lookup.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetCategoryResult : ResultBase
    {
        public Category Category { get; set; }
    }
}
