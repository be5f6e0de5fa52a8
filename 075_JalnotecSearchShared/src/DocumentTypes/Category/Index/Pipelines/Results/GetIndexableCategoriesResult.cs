/*
 * Holds the category query built by the indexable-categories pipe; it has not yet run.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Results
{
    using System.Linq;

    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class GetIndexableCategoriesResult : PipeResultBase
    {
        public IQueryable<Category> IndexableCategories { get; set; }
    }
}
