/*
 * Field model from the shared layer, extended with a Hawksearch sync GUID.
 */
using Jalnotec.Search.Shared.Field;

namespace Jalnotec.Search.Hawksearch
{
    public class HawksearchFieldModel : FieldModel
    {
        public string SyncGuid { get; set; }
    }
}
