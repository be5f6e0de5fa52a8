/*
 * Turns NEST aggregation results into lists of keyed buckets or (key, count) tuples.
 * ToKeyedBuckets expects a single-bucket aggregate under the key that holds a bucket aggregate
 * under the same key, and ToHitsTuples builds on it by pairing each bucket key with its document
 * count. ToReverseNestedHitsTuples instead searches down through single-bucket wrappers for the
 * bucket aggregate whose buckets hold the sub-aggregation named by reverseNestedKey, and counts
 * from that. When the expected shape is not found, the methods return null instead of an empty
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query
{
    public static class AggregationsHelperExtensions
    {
        public static List<KeyedBucket<object>> ToKeyedBuckets(this AggregateDictionary aggregations, string key)
        {
            if (aggregations == null || aggregations[key] == null)
            {
                return null;
            }

            // The outer single-bucket wrapper must contain an inner aggregation with the same name
            // as itself, so the key is looked up twice.
            var buckets = aggregations[key] as SingleBucketAggregate;
            if (buckets == null || !buckets.Keys.Contains(key))
            {
                return null;
            }

            var subKeys = buckets[key] as BucketAggregate;
            if (subKeys == null)
            {
                return null;
            }

            return subKeys.Items.Select(b => b as KeyedBucket<object>).ToList();
        }

        public static List<System.Tuple<string, long>> ToHitsTuples(this AggregateDictionary aggregations, string key)
        {
            var keyedBuckets = aggregations.ToKeyedBuckets(key);
            if (keyedBuckets == null)
            {
                return null;
            }

            // A bucket without a document count is reported as 0.
            return keyedBuckets.Select(k => new System.Tuple<string, long>(k.Key.ToString(), k.DocCount.GetValueOrDefault())).ToList();
        }

        public static List<System.Tuple<string, long>> ToReverseNestedHitsTuples(this AggregateDictionary aggregations, string key, string reverseNestedKey)
        {
            if (aggregations == null || aggregations[key] == null)
            {
                return null;
            }

            var aggregate = RecursiveSearch(aggregations[key] as SingleBucketAggregate);
            if (aggregate == null)
            {
                return null;
            }

            // Each bucket's key is paired with the document count of its reverseNestedKey
            // sub-aggregation, not with the bucket's own count.
            return aggregate.Items.Select(b => b as KeyedBucket<object>).Select(k => TupleHelper(k.Key.ToString(), k, reverseNestedKey)).ToList();


            BucketAggregate RecursiveSearch(SingleBucketAggregate singleBucketAggregate)
            {
                if (singleBucketAggregate != null)
                {
                    // Values are checked in order; the first nested single-bucket value is
                    // descended into and its result returned, even if null, so siblings after it
                    // are not examined.
                    foreach (var aggregateValue in singleBucketAggregate.Values)
                    {
                        if (aggregateValue is SingleBucketAggregate subSingleBucket)
                        {
                            return RecursiveSearch(subSingleBucket);
                        }

                        // A bucket aggregate matches only if at least one of its keyed buckets has
                        // a sub-aggregation named reverseNestedKey.
                        if (aggregateValue is BucketAggregate bucketAggregate && (bucketAggregate.Items?.Any(o => { return (o as KeyedBucket<object>)?.Keys?.Contains(reverseNestedKey) == true; }) ?? false))
                        {
                            return bucketAggregate;
                        }
                    }
                }

                return null;
            }
        }

        private static System.Tuple<string, long> TupleHelper(string itemKey, KeyedBucket<object> keyedBucket, string reverseNestedKey)
        {
            // The count comes from the sub-aggregation's own DocCount; it falls back to 0 if the
            // sub-aggregation is missing or is not single-bucket.
            var countSubAggregation = keyedBucket[reverseNestedKey] as SingleBucketAggregate;

            return new System.Tuple<string, long>(itemKey, countSubAggregation?.DocCount ?? 0);
        }
    }
}
