/*
 * Implements a DotLiquid tag that writes the URL of a page chosen by a class name given in the
 * template. Initialize checks the quoted name and stores it. Render resolves the name to a type,
 * requires that type to be an AbstractPage, and then calls the URL provider's generic GetUrl for
 * it through reflection. Problems with the type are logged and written into the output as a
 * space-free marker, while a failed URL lookup is logged and leaves the output empty.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text.RegularExpressions;

    using DotLiquid;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Logging;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Providers;
    using Jalnotec.WebFramework.Routing;

    public class UrlForPageTag : Tag
    {
        /// <summary>
        /// Accepts a letters-only name wrapped in matching quotes. The backreference \1 makes
        /// 'HomePage' and "HomePage" valid, but rejects mismatched quotes and names with spaces or
        /// digits.
        /// </summary>
        private static readonly Regex PageTypeRegex = new Regex(@"^(['""])([a-zA-Z]+)\1$");

        private string abstractPageType;

        public override void Initialize(string tagName, string markup, List<string> tokens)
        {
            markup = markup.Trim();
            if (!PageTypeRegex.IsMatch(markup))
            {
                throw new ArgumentException(
                    "The markup for the urlForPage tag was: " + markup +
                    ". It is expected to be of the form (use single or double quotes) '[PageType]'");
            }

            // Group 2 holds the name without its quotes.
            this.abstractPageType = PageTypeRegex.Match(markup).Groups[2].Value;

            base.Initialize(tagName, markup, tokens);
        }

        public override void Render(Context context, TextWriter result)
        {
            Type type;

            try
            {
                var typeProvider = DependencyLocator.Current.GetInstance<IContentItemTypeProvider>();
                type = typeProvider.GetTypeForClassName(this.abstractPageType);
                if (type == null)
                {
                    LogHelper.For(this).Error("No type was found for '$" + this.abstractPageType + "'");
                    result.Write("NoTypeWasFoundFor$" + this.abstractPageType);
                    return;
                }
            
                if (!typeof(AbstractPage).IsAssignableFrom(type))
                {
                    LogHelper.For(this).Error("The type '" + type.Name +
                                              "' was not an AbstractPage and so a url cannot be created for it.");
                    result.Write("TheType" + type.Name + "WasNotAnAbstractPage");
                    return;
                }
            }
            catch (ArgumentException exc)
            {
                LogHelper.For(this).Error(exc.Message);
                // An ArgumentException raised while resolving the type is written with its spaces
                // removed, so the problem shows in the page as one word.
                result.Write(exc.Message.Replace(" ", string.Empty));
                return;
            }

            var urlProvider = DependencyLocator.Current.GetInstance<IUrlProvider>();
            try
            {
                // The type is only known at run time, so GetUrl is bound to it by reflection. A
                // type that is an AbstractPage but not ILinkableContent breaks GetUrl's generic
                // constraint and throws, which lands in the catch below.
                var genericMethod = urlProvider.GetType().GetMethod("GetUrl").MakeGenericMethod(type);
                result.Write(genericMethod.Invoke(urlProvider, null));
            }
            catch (Exception exc)
            {
                var message = exc.Message;
                // Invoke wraps exceptions from GetUrl in a TargetInvocationException, so up to two
                // inner messages are appended to the log text. Nothing is written to the output in
                // this case.
                message += exc.InnerException?.Message ?? string.Empty;
                message += exc.InnerException?.InnerException?.Message ?? string.Empty;
                LogHelper.For(this).Error(message, exc, "UrlForPageTag");
            }
        }
    }
}
