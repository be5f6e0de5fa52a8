/*
 * Implements a DotLiquid tag that renders a named content zone by passing a ZoneViewModel to the
 * shared _Zone partial view. Initialize parses the zone name and the optional surroundWith and
 * label settings. Render needs the page's ContentItemModel to be in the per-request cache already,
 * keyed by the template's Model.Id. It then builds an MVC HtmlHelper from the current page
 * controller to render the partial.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;

    using DotLiquid;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Mvc;

    public class ZoneTag : Tag
    {
        /// <summary>
        /// The options must appear in this order, each after one space. 'Main' surroundWith: 'div'
        /// label: 'Main Area' gives name Main, surroundWith div and label Main Area. Zone names and
        /// labels allow letters and spaces, while surroundWith allows letters only.
        /// </summary>
        private static readonly Regex ZoneRegEx =
            new Regex(
                @"^(['""])([a-zA-Z ]+)\1( surroundWith: (['""])([a-zA-Z]+)\4)?( label: (['""])([a-zA-Z ]+)\7)?$");

        protected string zoneName;
        protected string surroundWith;
        protected string label;

        public override void Initialize(string tagName, string markup, List<string> tokens)
        {
            markup = markup.Trim();
            if (!ZoneRegEx.IsMatch(markup))
            {
                throw new ArgumentException(
                    "The markup for the zone tag was: " + markup +
                    ". The format of it appears incorrect. It should be zone (use single or double quotes) '[ZoneName]' or zone '[ZoneName]' surroundWith: '[SurroundWith]'");
            }

            var match = ZoneRegEx.Match(markup);

            this.zoneName = match.Groups[2].Value;
            // An omitted option leaves its group unmatched, and an unmatched group's Value is an
            // empty string, so these fields are not null after parsing.
            this.surroundWith = match.Groups[5].Value;
            this.label = match.Groups[8].Value;

            base.Initialize(tagName, markup, tokens);
        }

        public override void Render(Context context, TextWriter result)
        {
            var cacheManager = DependencyLocator.Current.GetInstance<IPerRequestCacheManager>();
            var cachedContentItemModel = cacheManager.Get<ContentItemModel>("ContentItemModel_" + context["Model.Id"]);
            if (cachedContentItemModel == null)
            {
                // A missing model stops rendering with an exception that names the cache key that
                // was looked up.
                throw new ArgumentException($"There was nothing found in the PerRequestCacheManager under the key 'ContentItemModel_{context["Model.Id"]}'");
            }

            var controller = (PageContext.Current as PageContext).Controller;
            // ViewContext needs a view and a writer, and FakeView and TextWriter.Null fill those
            // slots. Partial returns its markup as a value, which is then written to the Liquid
            // output.
            var htmlHelper = new HtmlHelper(new ViewContext(controller.ControllerContext, new FakeView(), controller.ViewData, controller.TempData, TextWriter.Null), new ViewPage());
            result.Write(htmlHelper.Partial("/SystemResources/Views/Shared/_Zone.cshtml", new ZoneViewModel { ContentItemModel = cachedContentItemModel, Zone = this.zoneName, SurroundWith = this.surroundWith, Label = this.label }));
        }
        
        internal class FakeView : IView
        {
            /// <summary>
            /// Rendering this placeholder view throws NotSupportedException; the zone markup comes
            /// from the partial view instead.
            /// </summary>
            public void Render(ViewContext viewContext, TextWriter writer)
            {
                throw new NotSupportedException();
            }
        }
    }
}
