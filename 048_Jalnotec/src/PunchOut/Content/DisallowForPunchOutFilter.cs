/*
 * Base filter for pages blocked during PunchOut. Each Execute asks the PunchOut pipeline for the
 * current session. If one exists, it returns a FilterResult with DisplayLink false and a redirect
 * to the home page as the replacement action; otherwise it returns null and leaves the page alone.
 * Subclasses only fix the page type T and pass both dependencies through.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.PunchOut.Content
{
    /// <summary>
    /// The dependency order value places this filter among other filters registered for the same
    /// page type.
    /// </summary>
    [DependencyOrder(100)]
    public abstract class DisallowForPunchOutFilter<T> : IFilter<T> where T : AbstractPage
    {
        protected readonly IActionResultFactory ActionResultFactory;
        protected readonly IPunchOutPipeline PunchOutPipeline;

        protected DisallowForPunchOutFilter(IActionResultFactory actionResultFactory, IPunchOutPipeline punchOutPipeline)
        {
            this.ActionResultFactory = actionResultFactory;
            this.PunchOutPipeline = punchOutPipeline;
        }

        public FilterResult Execute(T page)
        {
            // The session is looked up again on every call, so whether a page is blocked follows
            // the current session state.
            var response = this.PunchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());
            if (response.PunchOutSession != null)
            {
                // The redirect comes from the action result factory, so this filter does not
                // hard-code the home page path.
                return new FilterResult { DisplayLink = false, ReplacementAction = this.ActionResultFactory.RedirectToHomePage() };
            }
            return null;
        }
    }
}
