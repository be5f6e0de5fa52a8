/*
 * The result of fetching one page. DisplayLink starts as true, so the link shows unless something
 * sets it to false.
 */
using System.Web.Mvc;

namespace Jalnotec.WebFramework.Content
{
  public class GetPageResult<T> where T : AbstractPage
  {
    public GetPageResult() => DisplayLink = true;

    public T Page { get; set; }

    public ActionResult ReplacementAction { get; set; }

    public bool DisplayLink { get; set; }
  }
}
