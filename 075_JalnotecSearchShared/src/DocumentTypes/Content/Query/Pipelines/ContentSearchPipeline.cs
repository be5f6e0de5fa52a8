/*
 * Runs the content search by handing the caller's parameter and a fresh result to the pipe
 * assembly factory, which applies the RunContentSearch pipes to build it.
 */
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines;

public class ContentSearchPipeline : IContentSearchPipeline
{
	private IPipeAssemblyFactory pipeAssemblyFactory;

	public ContentSearchPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
	{
		this.pipeAssemblyFactory = pipeAssemblyFactory;
	}

	public RunContentSearchResult RunContentSearch(RunContentSearchParameter parameter)
	{
		// A new result object is created per call, so no state carries over between searches.
		return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RunContentSearchResult());
	}
}
