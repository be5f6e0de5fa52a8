/*
 * Clamps the requested page size into a usable range and writes it to the result, leaving the
 * parameter unchanged.
 */
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch;

public sealed class ValidatePageSize: IPipe<RunContentSearchParameter, RunContentSearchResult>
{
	private const int DefaultPageSize = 10;
	private const int MaximuimPageSize = 1000;

	public int Order
	{
		get { return 200; }
	}
		
	public RunContentSearchResult Execute(IUnitOfWork unitOfWork, RunContentSearchParameter parameter, RunContentSearchResult result)
	{
		// Worked cases: 0 or -5 gives 10, 5000 gives 1000, and 25 stays 25; 1000 itself passes
		// through unchanged.
		if (parameter.PageSize <= 0)
		{
			result.PageSize = DefaultPageSize;
		}
		else if (parameter.PageSize > MaximuimPageSize)
		{
			result.PageSize = MaximuimPageSize;
		}
		else
		{
			result.PageSize = parameter.PageSize;
		}

		return result;
	}
}
