/*
 * Copies the injected search general settings onto the result as the first content-search step, so
 * later steps read them from the result.
 */
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch;

public sealed class InitializeSearchProperties : IPipe<RunContentSearchParameter, RunContentSearchResult>
{
	public int Order
	{
		// Lowest Order among the RunContentSearch pipes shown, which also use 200, 300 and 400.
		get { return 100; }
	}

	private Core.SystemSetting.Groups.Search.SearchGeneralSettings searchGeneralSettings;

	public InitializeSearchProperties(
		Core.SystemSetting.Groups.Search.SearchGeneralSettings searchGeneralSettings)
	{
		this.searchGeneralSettings = searchGeneralSettings;
	}

	public RunContentSearchResult Execute(IUnitOfWork unitOfWork, RunContentSearchParameter parameter, RunContentSearchResult result)
	{
		// The same settings instance is shared by every result this pipe handles.
		result.SearchGeneralSettings = searchGeneralSettings;

		return result;
	}
}
