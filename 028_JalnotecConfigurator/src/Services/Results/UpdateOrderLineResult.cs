/*
 * Extends ResultBase with no members and carries no configuration.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Configurator.Services.Results
{
	public class UpdateOrderLineResult : ResultBase
	{
	}
}
