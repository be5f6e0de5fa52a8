/*
 * Declares how aggregations over search objects are described and read back. An aggregate exposes
 * items, each with a key, an optional document count and named top-hits results. A container is
 * also a dictionary of named sub-containers, so aggregations nest by name, and it offers filter,
 * max and top-hits parts.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace Jalnotec.Search.Shared
{
	public interface ISearchAggregateItem<T> where T : ISearchObject
	{
		string Key { get; }
		long? DocCount { get; }
		IDictionary<string, Jalnotec.Search.Shared.Model.Aggregation.SearchTopHitsAggregate<T>> TopHitAggregations { get; }
	}

	public interface ISearchAggregate<T> where T : ISearchObject
	{
		IEnumerable<ISearchAggregateItem<T>> Items { get; }
	}

	/// <summary>
	/// The dictionary base maps each aggregation name to its sub-container, which can hold further
	/// named containers.
	/// </summary>
	public interface ISearchAggregationContainer<T> : IDictionary<string, ISearchAggregationContainer<T>>, ISearchAggregate<T> where T : ISearchObject 
	{
		ISearchFilterAggregation<T> Filter { get; }
		ISearchAggregationContainer<T> Aggregations { get; }
		ISearchMaxAggregation Max { get; }
		ISearchTopHitsAggregation TopHits { get; }
	}

	/// <summary>
	/// Each With method returns a descriptor, so calls can be chained; the max, top-hits and filter
	/// methods take a name and a selector that builds that aggregation.
	/// </summary>
	public interface ISearchAggregationDescriptor<T> : ISearchAggregationContainer<T> where T : ISearchObject
	{
		ISearchAggregationDescriptor<T> WithItem(ISearchAggregateItem<T> item);
		ISearchAggregationDescriptor<T> WithAggregations(Func<Jalnotec.Search.Shared.Model.Aggregation.AggregationContainer<T>, ISearchAggregationContainer<T>> selector);
		ISearchAggregationDescriptor<T> WithMax(string name, Func<SearchMaxAggregationDescriptor, ISearchMaxAggregation> selector);
		ISearchAggregationDescriptor<T> WithTopHits(string name, Func<Jalnotec.Search.Shared.Model.Aggregation.SearchTopHitsAggregationDescriptor, ISearchTopHitsAggregation> selector);
		ISearchAggregationDescriptor<T> WithFilter(string name, Func<ISearchFilterAggregationDescriptor<T>, ISearchFilterAggregation<T>> selector);
	}
}
