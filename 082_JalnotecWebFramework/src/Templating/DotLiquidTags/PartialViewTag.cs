/*
 * Renders a partial view named in the tag markup: Initialize checks and stores the quoted alias,
 * and Render resolves it to a path through an IPartialViewLocator and writes the output of an
 * IPartialViewRenderer for that path. Both services are fetched from DependencyLocator on first
 * use and then cached on the tag instance.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System;
    using System.IO;
    using System.Text.RegularExpressions;
    using DotLiquid;
    using Jalnotec.Common.Dependencies;

    public class PartialViewTag : Tag
    {
        protected IPartialViewLocator PartialViewLocator
        {
            get { return this.partialViewLocator ?? (this.partialViewLocator = DependencyLocator.Current.GetInstance<IPartialViewLocator>()); }
        }

        protected IPartialViewRenderer PartialViewRenderer
        {
            get { return this.partialViewRenderer ?? (this.partialViewRenderer = DependencyLocator.Current.GetInstance<IPartialViewRenderer>()); }
        }

        /// <summary>
        /// The alias must start with a letter, hyphen or slash, may contain digits after that, and
        /// must sit inside matching quotes, e.g. 'Shared/Footer'. Group 2 holds the alias without
        /// quotes.
        /// </summary>
        private static readonly Regex AliasRegex = new Regex("^(['\"])([a-zA-Z-\\/]+[a-zA-Z-\\/0-9]*)\\1$");
        private string alias;
        private IPartialViewLocator partialViewLocator;
        private IPartialViewRenderer partialViewRenderer;

        public override void Initialize(string tagName, string markup, System.Collections.Generic.List<string> tokens)
        {
            markup = markup.Trim();
            if (!AliasRegex.IsMatch(markup))
            {
                throw new ArgumentException("The markup for the partialView tag was: " + markup +
                                            ". The format of it appears incorrect. It should be partialView '[PartialPath]', you can use single or double quotes.");
            }

            var match = AliasRegex.Match(markup);

            this.alias = match.Groups[2].Value;

            base.Initialize(tagName, markup, tokens);
        }

        public override void Render(Context context, TextWriter result)
        {
            string partialViewPath = this.PartialViewLocator.GetPartialView(this.alias);
            result.Write(this.PartialViewRenderer.Render(partialViewPath));
        }
    }
}
