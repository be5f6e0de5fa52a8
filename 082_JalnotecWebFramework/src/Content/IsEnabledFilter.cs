/*
 * Abstract page filter, registered under the name IsEnabled with dependency order 500, that leaves
 * the check to subclasses and gives them a ready-made not-found result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.WebFramework.Content
{
    [DependencyName("IsEnabled")]
    [DependencyOrder(500)]
    public abstract class IsEnabledFilter<T> : IFilter<T>
        where T : AbstractPage
    {
        protected readonly IActionResultFactory ActionResultFactory;
        protected readonly IUnitOfWork UnitOfWork;

        protected IsEnabledFilter(IActionResultFactory actionResultFactory, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.ActionResultFactory = actionResultFactory;
            // One unit of work is taken from the factory at construction and kept for the filter's
            // lifetime.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public abstract FilterResult Execute(T page);

        protected virtual FilterResult NotEnabledResult()
        {
            // Hides the link and replaces the action with the factory's NotFound result;
            // subclasses can override this.
            return new FilterResult { DisplayLink = false, ReplacementAction = this.ActionResultFactory.NotFound() };
        }
    }
}
