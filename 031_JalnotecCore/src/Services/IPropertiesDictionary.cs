using System.Collections.Generic;

namespace Jalnotec.Core.Services
{
    public interface IPropertiesDictionary
    {
        /// <summary>
        /// The whole dictionary is settable, so it can be replaced outright or set to null.
        /// </summary>
        Dictionary<string, string> Properties { get; set; }
    }
}
