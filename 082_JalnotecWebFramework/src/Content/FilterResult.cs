/*
 * Holds whether a link is displayed and an optional MVC action to return in its place.
 */
namespace Jalnotec.WebFramework.Content
{
    using System.Web.Mvc;

    public class FilterResult
    {
        public bool DisplayLink { get; set; }

        public ActionResult ReplacementAction { get; set; }
    }
}
