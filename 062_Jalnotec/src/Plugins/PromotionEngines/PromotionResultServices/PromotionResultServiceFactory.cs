/*
 * Creates the promotion result service for a stored promotion result. The service is located by
 * name from the result's PromotionResultType and then given that result as loaded by Id from a new
 * unit of work.
 */
namespace Jalnotec.Plugins.PromotionEngines.PromotionResultServices
{
    using System;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PromotionEngine;
    using Jalnotec.Data.Entities;

    using ISystemLocator = Jalnotec.Common.Dependencies.IDependencyLocator;

    public class PromotionResultServiceFactory : IPromotionResultServiceFactory, ISingletonLifetime, IDependency
    {
        protected readonly ISystemLocator DependencyLocator;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        public PromotionResultServiceFactory(ISystemLocator dependencyLocator, IUnitOfWorkFactory unitOfWorkFactory)
        {
            DependencyLocator = dependencyLocator;
            UnitOfWorkFactory = unitOfWorkFactory;
        }

        public IPromotionResultService GetPromotionResultService(PromotionResult promotionResult)
        {
            if (promotionResult == null)
            {
                // A null result is rejected before any lookup.
                throw new ArgumentNullException(nameof(promotionResult));
            }

            var promotionResultService = DependencyLocator.GetInstance<IPromotionResultService>(promotionResult.PromotionResultType);
            // Only Id and PromotionResultType are read from the argument; the service receives the
            // entity read from the repository, not the passed instance.
            promotionResultService.PromotionResult = UnitOfWorkFactory.GetUnitOfWork().GetRepository<PromotionResult>().Get(promotionResult.Id);
            return promotionResultService;
        }
    }
}
