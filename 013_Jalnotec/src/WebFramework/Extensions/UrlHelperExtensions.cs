/*
 * Resolves the URL of a linkable content page type through the IUrlProvider from
 * DependencyLocator; the UrlHelper only serves as the extension target.
 */
using System.Web.Mvc;
using Jalnotec.Common.Dependencies;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Routing;

namespace Jalnotec.WebFramework.Extensions
{
    public static partial class UrlHelperExtensions
    {
        public static string ContentPage<T>(this UrlHelper urlHelper) where T : AbstractPage, ILinkableContent
        {
            return DependencyLocator.Current.GetInstance<Routing.IUrlProvider>().GetUrl<T>();
        }
    }
}
