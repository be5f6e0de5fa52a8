/*
 * Turns NEST aggregation responses into flat lists of bucket keys and document counts.
 * ToKeyedBuckets is the shared entry point. It expects the named aggregation to be a single-bucket
 * wrapper that holds a sub-aggregation of the same name containing the buckets. The tuple methods
 * build on it, and one of them adds each bucket's top-hits sub-aggregations. The reverse-nested
 * variant instead searches the wrapper tree for the bucket list. The public methods return null
 * when the expected shape is absent.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Nest;

    public static class AggregationsHelperExtensions
    {
        public static List<KeyedBucket<object>> ToKeyedBuckets(this AggregateDictionary aggregations, string key)
        {
            if (aggregations == null || aggregations[key] == null)
            {
                return null;
            }

            var singleBucketAggregate = aggregations[key] as SingleBucketAggregate;
            // The wrapper must contain a sub-aggregation under its own key. For example, a
            // single-bucket aggregation named "brand" holds a bucket aggregation also named
            // "brand".
            if (singleBucketAggregate == null || !singleBucketAggregate.Keys.Contains(key))
            {
                return null;
            }

            var bucketAggregate = singleBucketAggregate[key] as BucketAggregate;
            if (bucketAggregate == null)
            {
                return null;
            }

            // Items are cast with as, giving one entry per bucket in the order the response lists
            // them.
            return bucketAggregate.Items.Select(b => b as KeyedBucket<object>).ToList();
        }

        public static List<Tuple<string, long, Dictionary<string, TopHitsAggregate>>> ToHitsTopHitsAggregateTuples(this AggregateDictionary aggregations, string key)
        {
            var keyedBuckets = aggregations.ToKeyedBuckets(key);
            if (keyedBuckets == null)
            {
                return null;
            }

            // Each tuple holds the bucket key as text, the document count (0 when absent), and the
            // bucket's top-hits sub-aggregations by name.
            return keyedBuckets.Select(k => new Tuple<string, long, Dictionary<string, TopHitsAggregate>>(k.Key.ToString(), k.DocCount ?? 0, k.ToTopHitsAggregates())).ToList();
        }

        public static List<Tuple<string, long>> ToHitsTuples(this AggregateDictionary aggregations, string key)
        {
            var keyedBuckets = aggregations.ToKeyedBuckets(key);
            if (keyedBuckets == null)
            {
                return null;
            }

            return keyedBuckets.Select(k => new Tuple<string, long>(k.Key.ToString(), k.DocCount ?? 0)).ToList();
        }

        public static List<Tuple<string, long>> ToReverseNestedHitsTuples(
                                                                this AggregateDictionary aggregations,
                                                                string key,
                                                                string reverseNestedKey)
        {
            if (aggregations == null || aggregations[key] == null)
            {
                return null;
            }

            // Unlike ToKeyedBuckets, this allows the bucket list to sit at any depth below the
            // named wrapper.
            var reverseNested = FindReverseNestedAggregate(aggregations[key] as SingleBucketAggregate);
            if (reverseNested == null)
            {
                return null;
            }

            // Each bucket's count comes from its reverseNestedKey sub-aggregation rather than the
            // bucket's own DocCount. A missing or non-single-bucket sub-aggregation counts as 0.
            return reverseNested.Items.Select(b => b as KeyedBucket<object>).Select(k => {
                    var singleBucketAggregate = k[reverseNestedKey] as SingleBucketAggregate;
                    return new Tuple<string, long>(k.Key.ToString(), singleBucketAggregate?.DocCount ?? 0);
            }).ToList();

            // Searches single-bucket children depth-first in dictionary order. It returns the
            // first bucket aggregation in which any bucket contains reverseNestedKey, so a later
            // matching branch is never reached.
            BucketAggregate FindReverseNestedAggregate(SingleBucketAggregate singleBucketAggregate)
            {
                if (singleBucketAggregate != null)
                {
                    foreach (var aggregate in singleBucketAggregate.Values)
                    {
                        if (aggregate is SingleBucketAggregate nestedAggregate)
                        {
                            var result = FindReverseNestedAggregate(nestedAggregate);
                            if (result != null)
                            {
                                return result;
                            }
                        }
                        else if (aggregate is BucketAggregate bucketAggregate)
                        {
                            if (bucketAggregate.Items?.Any(o => (o as KeyedBucket<object>)?.Keys?.Contains(reverseNestedKey) ?? false) == true)
                            {
                                return bucketAggregate;
                            }
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Sub-aggregations that are not top hits are skipped, so a bucket with none gives an empty
        /// dictionary.
        /// </summary>
        private static Dictionary<string, TopHitsAggregate> ToTopHitsAggregates(this KeyedBucket<object> keyedBucket)
        {
            var results = new Dictionary<string, TopHitsAggregate>();

            foreach (var key in keyedBucket.Keys)
            {
                if (keyedBucket[key] is TopHitsAggregate item)
                {
                    results.Add(key, item);
                }
            }

            return results;
        }
    }
}
