/*
 * Contract giving the current page, content mode and content helper, plus a check for whether a
 * page lies in the current path and URL generation for a page.
 */
using Jalnotec.Core.Interfaces.Plugins.Content;

namespace Jalnotec.WebFramework
{
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;

    public interface IPageContext
    {
        AbstractPage Page { get; }

        ContentMode ContentMode { get; }

        bool PageExistsInCurrentPath(AbstractPage page);

        IContentHelper ContentHelper { get; }

        string GenerateUrl(AbstractPage page);
    }
}
