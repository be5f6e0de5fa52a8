/*
 * Chooses a real-time order submit service; the parameterless overload is obsolete, so callers
 * pass the submit parameter.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Cart
{
    public interface IRealTimeOrderSubmitServiceFactory : ISingletonLifetime
    {
        [Obsolete]
        IRealTimeOrderSubmitService GetRealTimeOrderSubmitService();

        IRealTimeOrderSubmitService GetRealTimeOrderSubmitService(SubmitRealTimeOrderParameter parameter);
    }
}
