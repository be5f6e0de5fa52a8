/*
 * Result with a map of string keys to string values for extra outcome data; the map starts empty.
 */
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Inventory
{
    public class DecrementInventoryResult : ResultBase
    {
        public Dictionary<string, string> AdditionalResults { get; set; } = new Dictionary<string, string>();
    }
}
