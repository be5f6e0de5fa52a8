/*
 * The outcome of a page filter: whether to show the link, plus an optional replacement action.
 */
using System.Web.Mvc;

namespace Jalnotec.WebFramework.Content
{
  public class FilterResult
  {
    public bool DisplayLink { get; set; }

    public ActionResult ReplacementAction { get; set; }
  }
}
