/*
 * Result of loading one page: the page, a DisplayLink flag that defaults to true, and an optional
 * MVC action to use instead.
 */
namespace Jalnotec.WebFramework.Content
{
    using System.Web.Mvc;

    public class GetPageResult<T>
        where T : AbstractPage
    {
        public T Page { get; set; }

        public bool DisplayLink { get; set; } = true;

        public ActionResult ReplacementAction { get; set; }
    }
}
