/*
 * One page size choice, holding its display label and the size.
 */
namespace Jalnotec.Core.Plugins.Search.Dtos;

public class PageSizeDto
{
  public string DisplayName { get; set; }

  public int PageSize { get; set; }
}
