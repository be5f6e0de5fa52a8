/*
 * An abstract page filter registered under the name IsEnabled with dependency order 500;
 * subclasses implement Execute. The unit of work is obtained once, at construction.
 * NotEnabledResult hides the link and substitutes the factory's not-found action.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.WebFramework.Content
{
  [DependencyOrder(500)]
  [DependencyName("IsEnabled")]
  public abstract class IsEnabledFilter<T> : IFilter<T> where T : AbstractPage
  {
    protected readonly IActionResultFactory ActionResultFactory;
    protected readonly IUnitOfWork UnitOfWork;

    public abstract FilterResult Execute(T page);

    protected IsEnabledFilter(IActionResultFactory actionResultFactory, IUnitOfWorkFactory unitOfWorkFactory)
    {
      ActionResultFactory = actionResultFactory;
      UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
    }

    protected virtual FilterResult NotEnabledResult() => new FilterResult
    {
      DisplayLink = false,
      ReplacementAction = ActionResultFactory.NotFound()
    };
  }
}
