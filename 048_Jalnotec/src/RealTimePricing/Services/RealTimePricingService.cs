/*
 * Entry point for real-time pricing. It resolves the handler chain for the pricing parameter and
 * runs it on a new result object, which each handler fills before calling the next one.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.RealTimePricing.Services
{
    public class RealTimePricingService : ServiceBase, IRealTimePricingService
    {
        protected readonly IHandlerFactory HandlerFactory;

        public RealTimePricingService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
            : base(unitOfWorkFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        public GetRealTimePricingResult GetPricing(GetRealTimePricingParameter parameter)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            // The chain starts from an empty GetRealTimePricingResult. Any handler can return
            // early with an error result, and that result is what the caller receives.
            return this.HandlerFactory.GetHandler<IHandler<GetRealTimePricingParameter, GetRealTimePricingResult>>().Execute(unitOfWork, parameter, new GetRealTimePricingResult());
        }
    }
}
