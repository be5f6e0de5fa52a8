/*
 * Serves a partial view over GET or HEAD. The locator resolves the alias to view text, the
 * renderer renders that text, and the result is returned as plain content. Cross-site JSON access
 * is allowed by attribute.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System.Web.Mvc;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Templating;

    /// <summary>
    /// Controller for Partial Views.
    /// </summary>
    public class PartialViewController : BaseController
    {
        /// <summary>
        /// Both dependencies are injected and shared with derived controllers as protected fields.
        /// </summary>
        protected readonly IPartialViewLocator PartialViewLocator;
        protected readonly IPartialViewRenderer PartialViewRenderer;

        public PartialViewController(IUnitOfWorkFactory unitOfWorkFactory, IPartialViewLocator partialViewLocator, IPartialViewRenderer partialViewRenderer)
            : base(unitOfWorkFactory)
        {
            this.PartialViewLocator = partialViewLocator;
            this.PartialViewRenderer = partialViewRenderer;
        }

        [AllowCrossSiteJson]
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Head)]
        public ActionResult Index(string alias)
        {
            return Content(this.PartialViewRenderer.Render(this.PartialViewLocator.GetPartialView(alias)));
        }
    }
}
