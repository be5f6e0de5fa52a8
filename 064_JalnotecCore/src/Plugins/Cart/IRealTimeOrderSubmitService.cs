/*
 * Submits an order in real time, using dedicated parameter and result objects.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Cart
{
    public interface IRealTimeOrderSubmitService : IDependency, IExtension
    {
        SubmitRealTimeOrderResult SubmitRealTimeOrder(SubmitRealTimeOrderParameter submitRealTimeOrderParameter);
    }
}
