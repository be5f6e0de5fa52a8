/*
 * One category hit: a float boost, the id and name, large and small image, page title, meta
 * description and keywords, short description, sort order, the parent category's short description
 * and the URL path.
 */
namespace Jalnotec.Core.Plugins.Search.Dtos;

using System;

public class CategorySearchResultDto
{
  public float Boost { get; set; }

  public Guid Id { get; set; }

  public string LargeImage { get; set; }

  public string MetaDescription { get; set; }

  public string MetaKeywords { get; set; }

  public string Name { get; set; }

  public string PageTitle { get; set; }

  public string ShortDescription { get; set; }

  public string SmallImage { get; set; }

  public int SortOrder { get; set; }

  public string ParentCategoryShortDescription { get; set; }

  public string UrlPath { get; set; }
}
