/*
 * Exception whose message names the domain for which no website was found.
 */
using System;

namespace Jalnotec.Core.Interfaces.Exceptions
{
    [Serializable]
    public class WebSiteForDomainNotFoundException : Exception
    {
        public WebSiteForDomainNotFoundException(string domain)
            : base($"WebSite for Domain {domain} was not found")
        {
        }
    }
}
