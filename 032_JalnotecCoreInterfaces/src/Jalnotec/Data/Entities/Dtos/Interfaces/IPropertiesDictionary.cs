/*
 * Gives a type a settable Properties dictionary from string to string.
 */
using System.Collections.Generic;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface IPropertiesDictionary
    {
        Dictionary<string, string> Properties { get; set; }
    }
}
