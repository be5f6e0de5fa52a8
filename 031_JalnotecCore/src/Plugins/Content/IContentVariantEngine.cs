/*
 * Declares content item lookups by variant key, for one key or a list of keys. Both lookups take
 * an includeUnpublished flag that defaults to false.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Content
{
    public interface IContentVariantEngine : IDependency
    {
        ContentItem FindContentItemVariant(int variantKey, bool includeUnpublished = false);

        IList<ContentItem> FindContentItemVariants(IList<int> variantKeys, bool includeUnpublished = false);
    }
}
