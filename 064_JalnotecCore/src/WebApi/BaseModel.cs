/*
 * Base API model with a Uri that is serialized before other members (JSON order -2) and a property
 * bag whose keys ignore case, so "Color" and "color" are one key, until the setter replaces the
 * dictionary.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Newtonsoft.Json;

namespace Jalnotec.Core.WebApi
{
    public abstract class BaseModel : IPropertiesDictionary
    {
        protected BaseModel()
        {
            this.Properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        [JsonProperty(Order = -2)]
        public string Uri { get; set; }

        public Dictionary<string, string> Properties { get; set; }
    }
}
