using System.Web.Mvc;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    /// <summary>
    /// The class that handles content item controller actions to determine what to do with the result of the controller action.
    /// </summary>
    public interface IContentItemActionResultHandler : IDependency
    {
        /// <summary>
        /// Resolves the action result for the content item with the given content key.
        /// </summary>
        /// <param name="contentKey"></param>
        /// <param name="controller"></param>
        /// <returns></returns>
        /// <param name="previewModeOptions"></param>
        ActionResult ResolveActionResult(int contentKey, Controller controller, PreviewModeOptions previewModeOptions = null);

        /// <summary>
        /// Renders a view with the given controller's context and returns the markup as a string
        /// instead of an ActionResult.
        /// </summary>
        string RenderViewToString(string viewName, object model, Controller controller);
    }
}
