namespace Jalnotec.MobileApp.Services.Dtos
{
  using System;
  using System.Collections.Generic;
  using Newtonsoft.Json;

  /// <summary>
  /// Fields are kept case-insensitively, and JsonExtensionData writes them as top-level JSON
  /// properties.
  /// </summary>
  public class MobilePageDto
  {
    /// <summary>
    /// Contains all the current Content Item fields that exists for the requested page. These fields can vary from page to page
    /// depending on the fields that have been published for any given type of page the request was made for.
    /// </summary>
    [JsonExtensionData]
    public Dictionary<string, object> CurrentContentItemFields { get; set; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
  }
}
