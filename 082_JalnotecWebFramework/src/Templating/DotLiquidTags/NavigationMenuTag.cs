/*
 * Renders a navigation menu: Initialize reads a view name, a wrapper element and a starting page
 * name from the markup, and Render writes one rendered navigationMenuItem template per page inside
 * the optional wrapper. Normally the pages are the children of the start page. For a signed-in VMI
 * admin or user, in Vmi navigation mode with VMI enabled, a fixed list of page names is used
 * instead. If the start page cannot be found, an error is logged and nothing is written.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using DotLiquid;
    using Jalnotec.Common;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class NavigationMenuTag : Tag
    {
        /// <summary>
        /// The whole markup must be one quoted name such as 'Compact'; the backreference forces the
        /// closing quote to be the same character as the opening one.
        /// </summary>
        private static readonly Regex ViewNameRegex = new Regex(@"^(?<quote>['\""])(?<viewName>[a-zA-Z\-_0-9]+)\k<quote>$");
        /// <summary>
        /// Each match hits one parameter alternative and fills only that alternative's groups.
        /// surroundWith may be empty, pageName may contain spaces, and viewName needs whitespace
        /// after its colon.
        /// </summary>
        private static readonly Regex MultipleParametersRegex = new Regex(@"viewName:(\s)+(?<viewNameQuote>['\""])(?<viewName>[a-zA-Z\-_0-9]+)\k<viewNameQuote>(\s)?|surroundWith:(\s)*(?<surroundQuote>['\""])(?<surroundWith>[a-zA-Z\-_0-9]*)\k<surroundQuote>(\s)?|pageName:(\s)*(?<pageNameQuote>['\""])(?<pageName>[a-zA-Z\s0-9\-_]+)\k<pageNameQuote>(\s)?");

        protected virtual string NameOfTag => "navigationMenu";

        /// <summary>
        /// These defaults apply when the markup is empty or omits a parameter: the children of
        /// Home, wrapped in ul, with the Standard view.
        /// </summary>
        protected string ViewName { get; set; } = "Standard";

        protected virtual string SurroundWith { get; set; } = "ul";

        protected virtual string PageName { get; set; } = "Home";

        public override void Initialize(string tagName, string markup, System.Collections.Generic.List<string> tokens)
        {
            markup = markup.Trim();
            if (string.IsNullOrEmpty(markup))
            {
                base.Initialize(tagName, markup, tokens);
                return;
            }

            if (ViewNameRegex.IsMatch(markup))
            {
                var match = ViewNameRegex.Match(markup);
                this.ViewName = match.Groups["viewName"].Value;
            }
            else if (MultipleParametersRegex.IsMatch(markup))
            {
                // Parameters may come in any order, and a repeated one keeps its last value. For
                // example, viewName: 'Side' pageName: 'About Us' sets two properties and leaves
                // SurroundWith as ul.
                foreach (Match match in MultipleParametersRegex.Matches(markup))
                {
                    if (!match.Groups["viewName"].Value.IsBlank())
                    {
                        this.ViewName = match.Groups["viewName"].Value;
                    }

                    // Testing the quote group rather than the value lets surroundWith: '' set an
                    // empty wrapper, which Render then omits at both ends.
                    if (!match.Groups["surroundQuote"].Value.IsBlank())
                    {
                        this.SurroundWith = match.Groups["surroundWith"].Value;
                    }

                    if (!match.Groups["pageName"].Value.IsBlank())
                    {
                        this.PageName = match.Groups["pageName"].Value;
                    }
                }
            }
            else
            {
                // Thrown from Initialize, so bad markup fails when the template is parsed rather
                // than when it renders.
                throw new ArgumentException("The markup for the " + this.NameOfTag + " tag was: '" + markup + "' which appears incorrect. It should be " + this.NameOfTag + " '[ViewName]' or " +
                    this.NameOfTag + " viewName: '[ViewName]' surroundWith: '[SurroundWith]' pageName: '[PageName]'");
            }

            base.Initialize(tagName, markup, tokens);
        }

        public override void Render(Context context, TextWriter result)
        {
            var contentHelper = DependencyLocator.Current.GetInstance<IContentHelper>();
            var templateRenderer = DependencyLocator.Current.GetInstance<ITemplateRenderer>();
            var cookieManager = DependencyLocator.Current.GetInstance<ICookieManager>();
            var pageId = ((ContentItemModel)contentHelper.GetPage(this.PageName, false).Page)?.VariantKey;
            if (pageId == null)
            {
                LogHelper.For(this).Error("No menu navigation can be rendered starting from a page named '" + this.PageName + "' because it could not be found. ");
                return;
            }

            if (!this.SurroundWith.IsBlank())
            {
                result.Write("<" + this.SurroundWith + ">");
            }

            bool customNavigationManipulationMade = false;
            // If any condition here is unmet, including an anonymous user or a user with no VMI
            // role, rendering falls through to the child-page listing.
            if (cookieManager.Get("NavigationMode") == "Vmi"
                && DependencyLocator.Current.GetInstance<OrderManagementGeneralSettings>().EnableVmi)
            {
                var authService = DependencyLocator.Current.GetInstance<IAuthenticationService>();
                if (authService.IsAuthenticated())
                {
                    var roles = authService.GetRolesForUser(authService.Identity.Name);

                    // Role names are lowercased first, so a role like VMI_Admin_North still
                    // matches the prefix.
                    var vmiAdmin = roles.Any(o => o.RoleName.ToLower().StartsWith("vmi_admin"));
                    var vmiUser = roles.Any(o => o.RoleName.ToLower().StartsWith("vmi_user"));

                    if (vmiAdmin || vmiUser)
                    {
                        // The flag is set before any lookup, so the child pages are skipped even
                        // if none of the VMI pages resolve.
                        customNavigationManipulationMade = true;

                        // Admins additionally get VMI Users; names that GetPage cannot resolve are
                        // skipped.
                        var adminPages = new[] { "VMI Dashboard", "VMI Locations", "VMI Products", "VMI Users", "VMI Reporting", "VMI Order History" };
                        var userPages = new[] { "VMI Dashboard", "VMI Locations", "VMI Products", "VMI Reporting", "VMI Order History" };
                        var vmiPages = (vmiAdmin ? adminPages : (vmiUser ? userPages : Array.Empty<string>()));
                        vmiPages.Each(pageName =>
                        {
                            var navPageId = ((ContentItemModel)contentHelper.GetPage(pageName, false).Page)?.VariantKey;
                            if (navPageId != null)
                            {
                                // Each item is delegated to the navigationMenuItem tag, e.g. [%
                                // navigationMenuItem 42 'Standard' %] for variant key 42.
                                var template = $"[% navigationMenuItem {navPageId} '{this.ViewName}' %]";
                                string rendered = templateRenderer.Render(template);
                                result.Write(rendered);
                            }
                        });
                    }
                }
            }

            if (!customNavigationManipulationMade)
            {
                // The int cast relies on the null check above, which returns early. Pages flagged
                // ExcludeFromNavigation are left out.
                var pages = contentHelper.GetChildPagesForVariantKey<AbstractPage>(((int)pageId), true).Where(o => !o.ExcludeFromNavigation);
                foreach (var page in pages)
                {
                    string handle = templateRenderer.Render(string.Format("[% navigationMenuItem {0} '{1}' %]", ((ContentItemModel)page).VariantKey, this.ViewName));
                    result.Write(handle);
                }
            }

            if (!this.SurroundWith.IsBlank())
            {
                result.Write("</" + this.SurroundWith + ">");
            }
        }
    }
}
