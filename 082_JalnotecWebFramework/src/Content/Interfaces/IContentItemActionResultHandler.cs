/*
 * Dependency contract that turns a content key into an MVC ActionResult for a controller, with
 * optional preview options.
 */
using System.Web.Mvc;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IContentItemActionResultHandler : IDependency
    {
        ActionResult ResolveActionResult(int contentKey, Controller controller, PreviewModeOptions previewModeOptions = null);
    }
}
