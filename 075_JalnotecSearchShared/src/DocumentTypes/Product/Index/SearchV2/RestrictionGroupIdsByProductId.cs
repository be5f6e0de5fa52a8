/*
 * Builds, from one result set of product id and restriction group id pairs, a map from each
 * product to compact int indexes of its groups. Lookup turns an index back into the group id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2
{
    internal class RestrictionGroupIdsByProductId
    {
        public readonly Dictionary<Guid, int[]> Values;
        public readonly Guid[] Lookup;

        public RestrictionGroupIdsByProductId(DeduperRecord deduper)
        {
            var indexDictionary = new Dictionary<Guid, int>();
            var lookupList = new List<Guid>();

            // Each row reads the product id column and then the group id column, since tuple
            // elements evaluate left to right. For example, rows (P1,G1), (P1,G2), (P2,G1) give
            // Lookup [G1,G2] and Values P1:[0,1], P2:[0]. A repeated pair repeats its index.
            this.Values = deduper
                .Select(record => (productId: record.GetGuid(), restrictionGroupIndex: GetIndex(record.GetGuid())))
                .GroupBy(x => x.productId, x => x.restrictionGroupIndex)
                .ToDictionary(group => group.Key, group => group.ToArray());
            // Taken after ToDictionary has consumed every row, so every index has been assigned.
            this.Lookup = lookupList.ToArray();

            int GetIndex(Guid restrictionGroupId)
            {
                if (indexDictionary.TryGetValue(restrictionGroupId, out int index))
                {
                    return index;
                }

                index = lookupList.Count;
                indexDictionary.Add(restrictionGroupId, index);
                lookupList.Add(restrictionGroupId);

                return index;
            }
        }
    }
}
