/*
 * Holds the field model from category property mapping; the custom-properties pipe may leave it
 * unset.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.Field;

    public class MapSearchCategoryPropertyResult : PipeResultBase
    {
        public FieldModel Field { get; set; }
    }
}
