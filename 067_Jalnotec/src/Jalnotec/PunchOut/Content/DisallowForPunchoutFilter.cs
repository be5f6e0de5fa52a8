/*
 * Generic base for the page-specific disallow filters, which differ only in their page type.
 * Execute queries the session provider on each call; during punch-out it returns a result that
 * hides the page link and replaces the action with the factory's home-page redirect.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Punchout.Content
{
    [DependencyOrder(100)]
    public abstract class DisallowForPunchoutFilter<T> : IFilter<T> where T : AbstractPage
    {
        protected readonly IActionResultFactory ActionResultFactory;
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;

        public DisallowForPunchoutFilter(IActionResultFactory actionResultFactory, ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            ActionResultFactory = actionResultFactory;
            CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        public FilterResult Execute(T page)
        {
            if (CurrentPunchOutSessionProvider.HasPunchOutSession())
            {
                return new FilterResult
                {
                DisplayLink = false,
                    ReplacementAction = ActionResultFactory.RedirectToHomePage()
                };
            }
            // With no session it returns null rather than an empty FilterResult.
            return null;
        }
    }
}
