/*
 * Request body that maps each product key to a dictionary of named values.
 */
using System.Collections.Generic;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class UpdateExternalPropertiesRequest
    {
        public IDictionary<string, IDictionary<string, object>> Products { get; set; }
    }
}
