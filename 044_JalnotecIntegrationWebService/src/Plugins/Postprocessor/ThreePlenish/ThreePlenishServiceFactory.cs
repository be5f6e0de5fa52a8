/*
 * Builds a ThreePlenishService set up with an endpoint address and token, and refuses to build one
 * when either value is blank.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.ThreePlenish.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.ThreePlenish
{
    public class ThreePlenishServiceFactory : IThreePlenishServiceFactory, ISingletonLifetime
    {
        public ThreePlenishService Get3PlenishService(string endpointAddress, string token)
        {
            // The endpoint is checked first, so when both values are blank the exception names the
            // endpoint.
            if (endpointAddress.IsBlank())
            {
                throw new NullReferenceException("EndpointAddress is not set.");
            }

            if (token.IsBlank())
            {
                throw new NullReferenceException("Token is not set.");
            }

            // Each call creates a new service, and the factory keeps no state of its own.
            return new ThreePlenishService()
            {
                Token = token,
                EndpointAddress = endpointAddress
            };
        }
    }
}
