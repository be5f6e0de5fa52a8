/*
 * Describes one widget as a node in a tree, with its content key, its class name, its child
 * widgets and loose content fields that Json.NET writes as top-level properties.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.SystemSetting;
using Newtonsoft.Json;

namespace Jalnotec.MobileApp.Services.Dtos
{
    public class MobileWidgetDto
    {
        public IList<MobileWidgetDto> ChildWidgets { get; set; } = new List<MobileWidgetDto>();

        public int ContentKey { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Class { get; set; }

        /// <summary>
        /// GetPageWidgets replaces this dictionary with a camel-cased copy built by ToDictionary,
        /// which uses the default case-sensitive comparer.
        /// </summary>
        [JsonExtensionData]
        public Dictionary<string, object> CurrentContentItemFields { get; set; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
    }
}
