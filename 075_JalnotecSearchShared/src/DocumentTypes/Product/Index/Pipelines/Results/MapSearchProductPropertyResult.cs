/*
 * Holds the index field that the property mapping pipes produce. Field stays null if no pipe
 * handles the property.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.Field;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Results
{
    public class MapSearchProductPropertyResult : PipeResultBase
    {
        public FieldModel Field { get; set; }
    }
}
