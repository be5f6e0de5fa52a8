/*
 * Entry point for real-time pricing. GetPricing resolves the handler chain for this parameter and
 * result type from the handler factory, then runs it with a new unit of work and an empty result,
 * which the handlers fill in or turn into an error.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.RealTimePricing.Services
{
    public class RealTimePricingService : ServiceBase, IRealTimePricingService, IDependency
    {
        protected readonly IHandlerFactory HandlerFactory;

        public RealTimePricingService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        public GetRealTimePricingResult GetPricing(GetRealTimePricingParameter parameter)
        {
            return this.HandlerFactory.GetHandler<IHandler<GetRealTimePricingParameter, GetRealTimePricingResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetRealTimePricingResult());
        }
    }
}
