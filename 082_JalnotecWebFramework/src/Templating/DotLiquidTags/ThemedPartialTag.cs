/*
 * Renders a themed partial view, given by a quoted path in the tag markup, through the
 * ThemedPartial helper extension. Initialize validates and stores the path. Render builds an
 * HtmlHelper over the current controller with a placeholder view and a null writer, because the
 * helper needs a ViewContext.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Web.Mvc;
    using DotLiquid;
    using Jalnotec.WebFramework.Extensions;

    public class ThemedPartialTag : Tag
    {
        /// <summary>
        /// The path may hold only letters and slashes, optionally ending in .cshtml, inside
        /// matching quotes. For example, 'Shared/Header.cshtml' gives group 2 Shared/Header.cshtml,
        /// while a path containing digits or hyphens throws.
        /// </summary>
        private static readonly Regex PartialPathRegEx = new Regex("^(['\"])([a-zA-Z\\/]+(\\.cshtml)?)\\1$");

        private string partialPath;

        public override void Initialize(string tagName, string markup, System.Collections.Generic.List<string> tokens)
        {
            markup = markup.Trim();

            if (!PartialPathRegEx.IsMatch(markup))
            {
                throw new ArgumentException("The markup for the themedPartial tag was: " + markup +
                                            ". The format of it appears incorrect. It should be themedPartial (use single or double quotes) '[PartialPath]' or themedPartial '[PartialPath]'");
            }

            var match = PartialPathRegEx.Match(markup);

            this.partialPath = match.Groups[2].Value;

            base.Initialize(tagName, markup, tokens);
        }

        public override void Render(Context context, TextWriter result)
        {
            var controller = ((PageContext)PageContext.Current).Controller;
            var viewContext = new ViewContext(controller.ControllerContext, new FakeView(), controller.ViewData, controller.TempData, TextWriter.Null);
            var helper = new HtmlHelper(viewContext, new ViewPage());
            result.Write(helper.ThemedPartial(this.partialPath));
        }

        /// <summary>
        /// Exists only to satisfy the IView parameter of ViewContext; its Render throws if anything
        /// calls it.
        /// </summary>
        public class FakeView : IView
        {
            public void Render(ViewContext viewContext, TextWriter writer)
            {
                throw new NotImplementedException();
            }
        }
    }
}
