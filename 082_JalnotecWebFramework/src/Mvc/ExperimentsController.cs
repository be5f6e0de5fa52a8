/*
 * A POST endpoint that marks the current experiment participant as having clicked the tracked
 * element. It saves that change through a new unit of work and returns an empty response.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System.Web.Mvc;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Experiments;

    public class ExperimentsController : Controller
    {
        protected readonly IExperimentManager ExperimentManager;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        public ExperimentsController(IExperimentManager experimentManager, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.ExperimentManager = experimentManager;
            this.UnitOfWorkFactory = unitOfWorkFactory;
        }

        [HttpPost]
        public ActionResult UpdateClickTracking(bool isHeader = false, bool isFooter = false)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            // The header and footer flags are passed through to select the participant. The flag
            // set here reaches storage only because Save is called on the same unit of work.
            this.ExperimentManager.GetCurrentParticipant(unitOfWork, isHeader, isFooter).TrackedElementClicked = true;
            unitOfWork.Save();
            return new EmptyResult();
        }
    }
}
