/*
 * Builds a string-to-string dictionary for a page from its variant key and URL;
 * IPage.AlternateLanguageUrls has the same type.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    public interface IAlternateLanguageUrlsService : IDependency
    {
        Dictionary<string, string> GetForPage(int variantKey, string pageUrl);
    }
}
