using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.WebFramework.Content.Repositories
{
    /// <summary>
    /// Resolves content items by key or name, respecting publish state and retraction.
    /// </summary>
    public interface IContentItemRepository : IRepository<ContentItem>
    {
        /// <param name="contentKey"></param>
        /// <param name="published">Use false to get drafts. Use true to get only published versions. Use null to get either one.</param>
        ContentItem GetLatestContentItemByKey(int contentKey, bool? published = null);
        /// <summary>
        /// Returns null when no non-retracted key matches the name.
        /// </summary>
        ContentItem GetLatestContentItemByName(string name, Guid websiteId, bool? published = null);
        int? GetContentKeyByName(string name, Guid websiteId);

        void EvictContentItem(ContentItem contentItem);
    }
}
