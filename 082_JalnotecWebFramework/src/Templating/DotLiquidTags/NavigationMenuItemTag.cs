/*
 * Turns tag markup into a variant key and a view name, then at render time loads that page, builds
 * a level-0 drop holding level-1 drops for its child pages that are shown in navigation, and
 * writes whatever the navigation menu renderer returns for it. DotLiquid calls Initialize before
 * Render, and Render depends on the VariantKey and ViewName that Initialize parsed. The services
 * are resolved through DependencyLocator on every render rather than stored in the tag.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using DotLiquid;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Services.Interfaces;
    using Jalnotec.WebFramework.Routing;

    /// <summary>
    /// Renders one menu item, as NavigationMenuTag writes it: [% navigationMenuItem {variantKey} '{viewName}' %].
    /// The page with that variant key and its child pages shown in navigation become the item's drop,
    /// which the theme's navigation template of that view name renders.
    /// </summary>
    public class NavigationMenuItemTag : Tag
    {
        /// <summary>
        /// The markup is anchored: digits, then whitespace, then a name made of letters, digits,
        /// hyphens and underscores inside quotes, where \k&lt;quote&gt; makes the closing quote
        /// match the opening one. For example, 12 'Header' gives variantKey 12 and viewName Header,
        /// while 12 'Header" fails to match.
        /// </summary>
        private static readonly Regex MarkupRegex = new Regex(@"^(?<variantKey>\d+)\s+(?<quote>['\""])(?<viewName>[a-zA-Z\-_0-9]+)\k<quote>$");

        protected int VariantKey { get; set; }

        protected string ViewName { get; set; }

        public override void Initialize(string tagName, string markup, List<string> tokens)
        {
            // Trimming first lets leading or trailing spaces through the anchored pattern.
            var match = MarkupRegex.Match(markup.Trim());
            if (!match.Success)
            {
                throw new ArgumentException("The markup for the navigationMenuItem tag was: '" + markup + "' which appears incorrect. It should be navigationMenuItem [VariantKey] '[ViewName]'");
            }

            // The pattern only restricts which characters appear, so a digit string larger than
            // int.MaxValue still matches, and int.Parse then throws OverflowException.
            this.VariantKey = int.Parse(match.Groups["variantKey"].Value);
            this.ViewName = match.Groups["viewName"].Value;
            base.Initialize(tagName, markup, tokens);
        }

        public override void Render(Context context, TextWriter result)
        {
            var contentHelper = DependencyLocator.Current.GetInstance<IContentHelper>();
            var page = contentHelper.GetPageByVariantKey(this.VariantKey).Page;
            // A key with no page writes nothing at all, so the tag fails quietly instead of
            // throwing.
            if (page == null)
            {
                return;
            }

            var drop = this.CreateDrop(page, 0);
            // Only direct children are fetched, and each one gets an empty Children list, so the
            // menu is at most two levels deep.
            drop.Children = contentHelper.GetChildPagesForVariantKey<AbstractPage>(this.VariantKey, true)
                .Where(o => !o.ExcludeFromNavigation)
                .Select(o => this.CreateDrop(o, 1))
                .ToList();
            result.Write(DependencyLocator.Current.GetInstance<IContentItemTemplateRenderer>().RenderNavigationMenu(drop));
        }

        private NavigationMenuItemDrop CreateDrop(AbstractPage page, int level)
        {
            // A page that is not ILinkableContent gets an empty Url, a null OpenInNewTab counts as
            // false, and a null VariantKey leaves Identifier null.
            return new NavigationMenuItemDrop
            {
                Title = page.Title,
                Url = page is ILinkableContent linkable ? DependencyLocator.Current.GetInstance<IUrlProvider>().PrepareUrl(linkable.Url) : string.Empty,
                OpenInNewTab = page.OpenInNewTab ?? false,
                Level = level,
                Identifier = page.VariantKey?.ToString(),
                Children = new List<NavigationMenuItemDrop>(),
                ViewName = this.ViewName,
                NavigationMenuType = NavigationMenuType.Content
            };
        }
    }
}
