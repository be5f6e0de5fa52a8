using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    /// <summary>
    /// Service class that handles any Classic Url Related things.
    /// When attempting to MAKE/INSERT a new URL, there are some things you need to verify.
    /// Some Problems users experience can stem from having a URL that they think isn't being used anymore but there is still a relationship somewhere to that URL.
    /// This service helps address that problem.
    /// </summary>
    public interface IClassicUrlService : IDependency
    {
        /// <summary>
        /// Determines whether [is URL in use] [the specified URL].
        /// This method takes another Key URL into account when checking if a URL is in use.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="websiteId"> </param>
        /// <returns>System.Boolean.</returns>
        bool IsUrlInUse(string url, Guid websiteId);
    }
}
