/*
 * Base for API models. Properties starts as an empty dictionary, and Uri is serialized before
 * other members through Order -2 and becomes the Location header for created resources.
 */
using Jalnotec.Core.Services;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Jalnotec.Core.WebApi
{
    public abstract class BaseModel : IPropertiesDictionary
    {
        protected BaseModel()
        {
            Properties = new Dictionary<string, string>();
        }

        [JsonProperty(Order = -2)]
        public string Uri { get; set; }

        public Dictionary<string, string> Properties { get; set; }
    }
}
