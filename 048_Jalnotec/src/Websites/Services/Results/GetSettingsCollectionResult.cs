/*
 * Returns settings as a string-keyed dictionary of object values, created empty by the constructor
 * so entries can be added directly.
 */
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Websites.Services.Results
{
    public class GetSettingsCollectionResult : ResultBase
    {
        public GetSettingsCollectionResult()
        {
            this.SettingsCollection = new Dictionary<string, object>();
        }
        
        public Dictionary<string, object> SettingsCollection { get; set; }
    }
}
