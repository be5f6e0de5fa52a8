/*
 * Describes content as an Id plus three field maps keyed by field name: plain values, values per
 * Guid, and values per string key.
 */
namespace Jalnotec.Spire.Models
{
    using System.Collections.Generic;

    public interface IContentModel
    {
        System.Guid Id { get; set; }

        IDictionary<string, object>                        GeneralFields     { get; set; }

        IDictionary<string, IDictionary<System.Guid, object>> TranslatableFields { get; set; }

        IDictionary<string, IDictionary<string, object>>   ContextualFields  { get; set; }
    }
}
