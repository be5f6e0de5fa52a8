using System;

namespace Jalnotec.Search.Shared
{
	using Jalnotec.Search.Shared.DocumentTypes.Product.Query;

	using Jalnotec.Search.Shared.Model.Suggesters;
	using Jalnotec.Search.Shared.DocumentTypes.Registered.Query;

	public interface ISearchDescriptor<T> : ISearchRequest<T> where T : ISearchObject
	{
		/// <summary>
		/// WithFrom takes a row offset, while WithPage and WithSize work in pages.
		/// </summary>
		ISearchDescriptor<T> WithFrom(int startRow);
		ISearchDescriptor<T> WithPage(int page);
		ISearchDescriptor<T> WithSize(int pageSize);
		ISearchDescriptor<T> WithPaginationSetCode(string paginationSetCode);
		ISearchDescriptor<T> WithSort(Jalnotec.Search.Shared.Model.SortDescriptor sortDescriptor);
		ISearchDescriptor<T> WithSortBy(string sortBy);
		ISearchDescriptor<T> WithQueryExpansion(bool queryExpansion);
		/// <summary>
		/// Asks the engine to explain its scoring for each hit.
		/// </summary>
		void EnableExplain();
		ISearchDescriptor<T> WithSuggest(Func<Jalnotec.Search.Shared.Model.Suggesters.SuggestContainerDescriptor, Jalnotec.Search.Shared.Model.Suggesters.SuggestContainerDescriptor> p);
		/// <summary>
		/// The selector receives this descriptor and returns the query to use.
		/// </summary>
		ISearchDescriptor<T> WithQuery(Func<ISearchDescriptor<T>, SearchQuery> p);
		/// <summary>
		/// Post filters narrow the hits after aggregations have been computed.
		/// </summary>
		ISearchDescriptor<T> WithPostFilter(Func<ISearchDescriptor<T>, SearchQuery> p);
		ISearchDescriptor<T> WithAggregations(Func<Jalnotec.Search.Shared.Model.Aggregation.AggregationContainer<T>, ISearchAggregationContainer<T>> p);
	}

	/// <summary>
	/// Direct generator for phrase suggestions
	/// </summary>
	public interface ISearchDirectGenerator
	{
		/// <summary>
		/// Limit suggestions to maximum up to specified edit distance (Levenshtein)
		/// </summary>
		int MaxEdits { get; set; }

		/// <summary>
		/// Gets or sets the suggest mode.
		/// </summary>
		SearchSuggestMode SuggestMode { get; set; }

		/// <summary>
		/// Gets or sets the field.
		/// </summary>
		/// <value>The field.</value>
		string Field { get; set; }
	}
}
