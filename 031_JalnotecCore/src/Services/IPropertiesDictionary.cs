using System.Collections.Generic;

namespace Jalnotec.Core.Services
{
    /// <summary>
    /// The same dictionary as the data layer's IPropertiesDictionary, which it extends, so the
    /// helpers that take the data layer's interface take these too.
    /// </summary>
    public interface IPropertiesDictionary : Jalnotec.Data.Entities.Dtos.Interfaces.IPropertiesDictionary
    {
        /// <summary>
        /// The whole dictionary is settable, so it can be replaced outright or set to null.
        /// </summary>
        new Dictionary<string, string> Properties { get; set; }
    }
}
