/*
 * One brand hit: its id, name and URL segment, an optional score, and an optional product line
 * name, URL segment and id.
 */
namespace Jalnotec.Core.Plugins.Search.Dtos;

using System;

public class BrandSearchResultDto
{
  public Guid Id { get; set; }

  public string Name { get; set; }

  public string UrlSegment { get; set; }

  public double? Score { get; set; }

  public string ProductLineName { get; set; }

  public string ProductLineUrlSegment { get; set; }

  public Guid? ProductLineId { get; set; }
}
