/*
 * Implements a DotLiquid tag that reads a quoted URL from the template at parse time. On render it
 * writes that URL through the URL provider's PrepareUrl, so root-relative URLs get the current
 * microsite prefix.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;

    using DotLiquid;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.WebFramework.Routing;

    public class UrlForTag : Tag
    {
        /// <summary>
        /// Any non-empty text between matching quotes is accepted: for '/account' the stored URL is
        /// /account. A bare pair of quotes is rejected because .+ needs at least one character.
        /// </summary>
        private static readonly Regex UrlRegex = new Regex(@"^(['""])(.+)\1$");

        protected string url;

        public override void Initialize(string tagName, string markup, List<string> tokens)
        {
            markup = markup.Trim();
            if (!UrlRegex.IsMatch(markup))
            {
                throw new ArgumentException(
                    "The markup for the urlFor tag was: " + markup +
                    ". It is expected to be of the form (use single or double quotes) '[Url]'");
            }

            this.url = UrlRegex.Match(markup).Groups[2].Value;

            base.Initialize(tagName, markup, tokens);
        }

        public override void Render(Context context, TextWriter result)
        {
            var urlProvider = DependencyLocator.Current.GetInstance<IUrlProvider>();
            result.Write(urlProvider.PrepareUrl(this.url));
        }
    }
}
