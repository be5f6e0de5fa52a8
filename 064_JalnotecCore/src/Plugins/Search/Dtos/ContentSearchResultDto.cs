/*
 * One content hit, holding its page type, title and URL.
 */
namespace Jalnotec.Core.Plugins.Search.Dtos;


public class ContentSearchResultDto
{
  public string PageType { get; set; }

  public string Title { get; set; }

  public string Url { get; set; }
}
