using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    /// <summary>
    /// A service class that can do simple lookup queries for verifying whether a page unique identifier values are either valid or not.
    /// </summary>
    public interface IPageValidationService : IDependency
    {
        /// <summary>
        /// Determines whether a url string is a valid url string...if so we can store it as a stored url string for a page.
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        bool IsValidUrl(string url);

        /// <summary>
        /// Simple determination whether a url string is not in use yet...if so we can use it as a stored url string for a page.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        bool IsUrlInUse(string url, Guid websiteId);

        /// <summary>
        /// Simple determination whether a url string is not in use yet. This method takes another Key URL into account when checking if a URL is in use...if so we can use it as a stored url string for a page.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="contentPage"></param>
        /// <returns>System.Boolean.</returns>
        bool IsUrlInUse(string url, AbstractPage contentPage);

        /// <summary>
        /// A filter use url validation service that checks to see if the URL is in use by a microsite.
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        bool IsUrlInUseByMicrosite(string url);

        /// <summary>
        /// Determines whether the specified name is in use.
        /// This is checking the StoredUrl that represents the first half of the url path....the name property.
        /// </summary>
        /// <param name="variantKey">The variant key.</param>
        /// <param name="contentKey">The content key.</param>
        /// <param name="name">The name.</param>
        /// <param name="websiteId">The website id.</param>
        bool IsNameInUse(int? variantKey, int contentKey, string name, Guid? websiteId = null);

        /// <summary>
        /// Determines whether the specified name is in use.
        /// This is checking the StoredUrl that represents the first half of the url path....the name property.
        /// </summary>
        /// <param name="variantKey">The variant key.</param>
        /// <param name="contentKey">The content key.</param>
        /// <param name="variantName">The variant name.</param>
        /// <returns>true if [is variant name in use] [the specified variant key]; otherwise, false.</returns>
        bool IsVariantNameInUse(int? variantKey, int contentKey, string variantName);
    }
}
