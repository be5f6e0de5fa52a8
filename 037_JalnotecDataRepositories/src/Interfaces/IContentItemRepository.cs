/*
 * Declares the ContentItem repository contract on top of the shared IRepository. It adds lookups
 * driven by integer content keys and variant keys. Several members return IQueryable<ContentItem>,
 * so callers can compose them further, while others return single entities, key lists, strings or
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IContentItemRepository : IRepository<ContentItem>
    {
        /// <summary>
        /// The published filter is a nullable bool that defaults to null, so callers may leave it
        /// out; the plural overload below takes the same filter.
        /// </summary>
        ContentItem GetLatestContentItemByKey(int contentKey, bool? published = null);

        IEnumerable<ContentItem> GetLatestContentItemsByKey(IEnumerable<int> contentKeys, bool? published = null);

        /// <summary>
        /// The return type is int?, so callers must handle a null result. The linked-content flag
        /// defaults to false.
        /// </summary>
        int? GetVariantKeyByName(string name, Guid websiteId, bool ignoreLinkedToContentKey = false);

        int? GetMobileVariantKeyByName(string name, Guid websiteId, bool ignoreLinkedToContentKey = false);

        bool HasMultipleVariants(int variantKey);

        IQueryable<ContentItem> GetVariants(int variantKey);

        IEnumerable<int> GetContentKeysForVariant(int variantKey);

        string GetClassByContentKey(int contentKey);

        int GetVariantKeyForContentKey(int contentKey);

        bool IsVariantKey(int key);

        bool IsDefaultVariant(int contentKey);

        int GetPageContentKey(int contentKey);

        IQueryable<ContentItem> PageWithChildren(int contentKey);
    }
}
