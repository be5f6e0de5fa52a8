/*
 * Converts NEST aggregation results into lists of pairs of bucket key and document count. Both
 * methods first find a wrapper single-bucket aggregate under the given key. Inside it, they look
 * for a bucket aggregate stored again under that same key and map each of its keyed buckets to a
 * pair. If any level is missing or has an unexpected type, they return null rather than an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query
{
	public static class AggregationsHelperExtensions
	{
		public static List<Tuple<string, long>> ToHitsTuples(this AggregationsHelper aggregationsHelper, string key)
		{
			if (aggregationsHelper == null || !aggregationsHelper.Aggregations.ContainsKey(key))
			{
				return null;
			}

			// The aggregate under key must be a single-bucket wrapper whose child bucket aggregate
			// reuses the same name.
			if (!(aggregationsHelper.Aggregations[key] is SingleBucketAggregate singleBucketAggregate))
			{
				return null;
			}

			if (!singleBucketAggregate.Aggregations.ContainsKey(key))
			{
				return null;
			}

			if (!(singleBucketAggregate.Aggregations[key] is BucketAggregate bucketAggregate))
			{
				return null;
			}

			return bucketAggregate.Items.Select(b => b as KeyedBucket<object>)
				.Select(k => new Tuple<string, long>(k.Key.ToString(), k.DocCount.GetValueOrDefault()))
				.ToList();
		}

		public static List<Tuple<string, long>> ToReverseNestedHitsTuples(this AggregationsHelper aggregationsHelper, string key, string reverseNestedKey)
		{
			if (aggregationsHelper == null || !aggregationsHelper.Aggregations.ContainsKey(key))
			{
				return null;
			}

			// Goes two single-bucket levels below the aggregate under key by taking the first
			// child at each level, so the names of those inner aggregations are never checked.
			if (!(((aggregationsHelper.Aggregations[key] as SingleBucketAggregate)?.Aggregations.FirstOrDefault().Value as SingleBucketAggregate)?.Aggregations.FirstOrDefault().Value is SingleBucketAggregate singleBucketAggregate))
			{
				return null;
			}

			if (!singleBucketAggregate.Aggregations.ContainsKey(key))
			{
				return null;
			}

			if (!(singleBucketAggregate.Aggregations[key] is BucketAggregate bucketAggregate))
			{
				return null;
			}

			// Each count is read from the bucket's child aggregation named reverseNestedKey, not
			// from the bucket's own DocCount; if that child is not a single-bucket aggregate, the
			// count is 0.
			Tuple<string, long> Selector(string itemKey, IReadOnlyDictionary<string, IAggregate> aggregations)
			{
				var item = aggregations[reverseNestedKey] as SingleBucketAggregate;
				return new Tuple<string, long>(itemKey, item?.DocCount ?? 0);
			}

			return bucketAggregate.Items.Select(b => b as KeyedBucket<object>)
				.Select(k => Selector(k.Key.ToString(), k.Aggregations))
				.ToList();
		}
	}
}
