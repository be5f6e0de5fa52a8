/*
 * Inputs for a product facet search: a search type, optional brand, product line, category and
 * website ids, a brand prefix, a manufacturer, flags for featured and sponsored product lines and
 * small brand images, and a set of brand ids.
 */
namespace Jalnotec.Core.Plugins.Search;

using System;
using System.Collections.Generic;

public class ProductFacetSearchParameter
{
  public string SearchType { get; set; }

  public Guid? BrandId { get; set; }

  public Guid? ProductLineId { get; set; }

  public Guid? CategoryId { get; set; }

  public Guid? WebsiteId { get; set; }

  public string BrandStartsWith { get; set; }

  public string Manufacturer { get; set; }

  public bool GetFeaturedProductLine { get; set; }

  public bool GetSponsoredProductLine { get; set; }

  public bool GetSmallBrandImage { get; set; }

  public ICollection<Guid> BrandIds { get; set; }

  /// <summary>
  /// Starts true, so ascending order holds unless a caller sets it to false.
  /// </summary>
  public bool SortAscending { get; set; } = true;
}
