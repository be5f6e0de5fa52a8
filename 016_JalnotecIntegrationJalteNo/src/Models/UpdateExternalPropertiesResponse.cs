/*
 * Result of an external property update, held in two string-to-string maps: Products and
 * PropertyErrors.
 */
using System.Collections.Generic;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class UpdateExternalPropertiesResponse
    {
        public IDictionary<string, string> Products { get; set; }
        public IDictionary<string, string> PropertyErrors { get; set; }
    }
}
