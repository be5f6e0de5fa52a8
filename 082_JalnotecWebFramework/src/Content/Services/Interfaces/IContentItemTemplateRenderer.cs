/*
 * Declares rendering of content to strings: navigation menu items, layout sections, whole pages,
 * widgets, and raw body markup with or without the header and footer.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Templating.DotLiquidTags;
using Jalnotec.WebFramework.Theming;
using System;

namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    public interface IContentItemTemplateRenderer : IDependency
    {
        string RenderNavigationMenu(NavigationMenuItemDrop navigationMenuItemDrop);

        string RenderLayoutSection(LayoutSection layoutSection);

        string RenderTemplate(AbstractPage page, Func<string, string> additionalRendering);

        string RenderTemplateForBody(string body);

        /// <summary>
        /// The one-argument body overload leaves the header and footer choice to the
        /// implementation.
        /// </summary>
        string RenderTemplateForBody(string body, bool showHeaderAndFooter);

        string RenderTemplate(AbstractWidget widget);

    }
}
