/*
 * Produces site URLs for content pages, looked up by page type or by name, and adds the current
 * microsite prefix when needed. When a type lookup finds no page, it follows the type's
 * FallbackPage attribute. It recurses through reflection and remembers the types already tried, so
 * a fallback cycle ends with an empty string. PrepareUrl is the shared last step and is also used
 * by the templating tags.
 */
namespace Jalnotec.WebFramework.Routing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using Jalnotec.Core.Context;
    using Jalnotec.Core.Exceptions;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class UrlProvider : IUrlProvider
    {
        protected readonly IContentHelper ContentHelper;

        public UrlProvider(IContentHelper contentHelper)
        {
            this.ContentHelper = contentHelper;
        }
        
        public string GetUrl<T>() where T : AbstractPage, ILinkableContent
        {
            return this.GetUrlInternal<T>(new List<Type>());
        }

        private string GetUrlInternal<T>(IList<Type> typesAlreadyChecked) where T : AbstractPage, ILinkableContent
        {
            // A type that was already tried means the fallback chain has looped. If A falls back
            // to B and B falls back to A, the second visit to A returns an empty string.
            if (typesAlreadyChecked.Contains(typeof(T)))
            {
                return string.Empty;
            }

            ILinkableContent linkableContent;

            try
            {
                // Missing-variant and missing-creatable-content exceptions are treated the same as
                // no page, so the fallback can still be tried.
                linkableContent = this.ContentHelper.GetPage<T>()?.Page;
            }
            catch (ContentVariantNotFoundException)
            {
                linkableContent = null;
            }
            catch (CreatableContentNotFoundException)
            {
                linkableContent = null;
            }

            if (linkableContent == null)
            {
                var fallbackPageAttribute = typeof(T).GetCustomAttributes(typeof(FallbackPageAttribute), true).FirstOrDefault() as FallbackPageAttribute;
                if (fallbackPageAttribute != null)
                {
                    typesAlreadyChecked.Add(typeof(T));

                    // The fallback type is only known at run time, so the private generic method
                    // is bound to it by reflection. The same list is passed on, so the visited
                    // types carry through the recursion.
                    return (this.GetType().GetMethod("GetUrlInternal", BindingFlags.Instance | BindingFlags.NonPublic).MakeGenericMethod(fallbackPageAttribute.FallbackType)
                        .Invoke(this, new object[] { typesAlreadyChecked })) as string;
                }
            }

            return linkableContent == null ? string.Empty : this.PrepareUrl(linkableContent.Url);
        }
        
        public string GetUrlByName(string name)
        {
            var linkableContent = this.ContentHelper.GetPage(name).Page as ILinkableContent;
            return linkableContent == null ? string.Empty : this.PrepareUrl(linkableContent.Url);
        }
        
        public string PrepareUrl(string url)
        {
            // Only root-relative URLs are changed. With microsite "b2b", "/cart" becomes
            // "/b2b/cart", while "/B2B/cart" is left alone because the prefix check ignores case.
            // Absolute and relative URLs pass through unchanged, as every URL does when no
            // microsite is set.
            if (url.StartsWith("/") && !SiteContext.Current.Microsite.IsBlank() && !url.ToLower().StartsWith($"/{SiteContext.Current.Microsite.ToLower()}/"))
            {
                return $"/{SiteContext.Current.Microsite}{url}";
            }

            return url;
        }
    }
}
