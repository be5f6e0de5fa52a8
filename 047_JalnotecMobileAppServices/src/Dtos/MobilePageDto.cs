/*
 * Holds a page's content fields in a case-insensitive dictionary that Json.NET writes out as
 * top-level properties of the page object.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Jalnotec.MobileApp.Services.Dtos
{
    public class MobilePageDto
    {
        [JsonExtensionData]
        public Dictionary<string, object> CurrentContentItemFields { get; set; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
    }
}
