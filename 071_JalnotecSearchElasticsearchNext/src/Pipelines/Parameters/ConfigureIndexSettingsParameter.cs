/*
 * Carries no data of its own; it only selects the configure-index-settings pipeline.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchNext.Pipelines.Parameters
{
	public class ConfigureIndexSettingsParameter : PipeParameterBase
	{
	}
}
