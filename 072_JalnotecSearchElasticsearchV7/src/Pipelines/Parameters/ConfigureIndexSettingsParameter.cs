/*
 * Input marker for the index-settings pipeline; it carries no extra data.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchV7.Pipelines.Parameters
{
	public class ConfigureIndexSettingsParameter : PipeParameterBase
	{
	}
}
