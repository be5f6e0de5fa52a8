/*
 * Factory with a singleton lifetime that returns a ThreePlenishService for a given endpoint
 * address and token.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.ThreePlenish.Interfaces
{
    public interface IThreePlenishServiceFactory : ISingletonLifetime
  {
	  ThreePlenishService Get3PlenishService(string endpointAddress, string token);
  }
}
