namespace Jalnotec.MobileApp.Services.Dtos
{
  using System.Collections.Generic;
  using Newtonsoft.Json;
  using System;

  /// <summary>
  /// Serialized widget node; ChildWidgets nests the same shape, so the JSON depth follows the
  /// content tree.
  /// </summary>
  public class MobileWidgetDto
  {
    public int ContentKey { get; set; }

    /// <summary>
    /// A null Class is left out of the JSON rather than written as null.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string Class { get; set; }

    /// <summary>
    /// Contains all the current Content Item fields that exists for the requested widget. These fields can vary from widget to widget
    /// depending on the fields that have been published for any given type of widget the request was made for.
    /// </summary>
    [JsonExtensionData]
    public Dictionary<string, object> CurrentContentItemFields { get; set; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Defaults to an empty list, so leaf widgets serialize as [] and never as null.
    /// </summary>
    public IList<MobileWidgetDto> ChildWidgets { get; set; } = new List<MobileWidgetDto>();
  }
}
