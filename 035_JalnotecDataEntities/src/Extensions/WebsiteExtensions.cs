/*
 * Picks the first domain from a website's DomainName.
 */
using System;
using System.Linq;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities.Extensions
{
    public static class WebsiteExtensions
    {
        public static string GetDefaultDomainName(this IWebsite website)
        {
            // The names may be separated by commas or semicolons; for example, "A.x; B.y" gives
            // "a.x". A blank result throws InvalidOperationException naming the website.
            var domainName = website.DomainName?.Split(new[] { ',', ';' }).First().Trim().ToLower();
            if (domainName.IsBlank())
            {
                throw new InvalidOperationException("The website with a name of \"" + website.Name + "\" does not have a domain name set.");
            }

            return domainName;
        }
    }
}
