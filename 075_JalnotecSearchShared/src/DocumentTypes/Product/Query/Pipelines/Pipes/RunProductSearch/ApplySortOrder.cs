/*
 * Builds one sort descriptor from the result's sort order fields and attaches it to the search
 * descriptor. It runs at pipeline order 400.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
	using System.Linq;

	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Plugins.Pipelines;
	using Jalnotec.Core.Plugins.Pipelines.Attributes;
	using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
	using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
	using Jalnotec.Search.Shared.Model;

	[DependencyName("ApplySortOrder")]
	public sealed class ApplySortOrder : IPipe<RunProductSearchParameter, RunProductSearchResult>, IMultiInstanceDependency
	{
		public int Order
		{
			get { return 400; }
		}

		public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
		{
			var descriptor = new SortDescriptor();

			// Fields are added in list order. Reverse picks descending, otherwise ascending. With
			// no sort order fields, the descriptor passed to WithSort has no fields.
			descriptor = result.SortOrderFields.Aggregate(descriptor, (current, sortOrderField) => current.Field(sortOrderField.SearchField, sortOrderField.Reverse ? SortOrder.Descending : SortOrder.Ascending));

			result.SearchDescriptor = result.SearchDescriptor.WithSort(descriptor);

			return result;
		}
	}
}
