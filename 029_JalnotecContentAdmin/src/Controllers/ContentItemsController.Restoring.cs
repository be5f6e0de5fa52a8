using System;
using System.Web.Mvc;
using Jalnotec.ContentAdmin.Models.ContentItems;

namespace Jalnotec.ContentAdmin.Controllers
{
    /// <summary>
    /// The POSTs that the restore view's form (079 Restore: RestoreDate, to "Restore" or
    /// "RestoreAndPublish") and the rollback model's action names send (written from those callers;
    /// the part that held them is in no file): a page (content key) or a root variant (variant key)
    /// is brought back to the version it had on a published date, pending or published now.
    /// </summary>
    public partial class ContentItemsController
    {
        [HttpPost]
        public ActionResult Restore(int id, DateTime restoreDate) => this.RestoreOrRollback(() => this.RestoreService.Restore(id, restoreDate, false));

        [HttpPost]
        public ActionResult RestoreAndPublish(int id, DateTime restoreDate) => this.RestoreOrRollback(() => this.RestoreService.Restore(id, restoreDate, true));

        [HttpPost]
        [ActionName(RollbackViewModel.RollbackAction)]
        public ActionResult Rollback(int id, DateTime rollbackDate) => this.RestoreOrRollback(() => this.RollbackService.Rollback(id, rollbackDate, false));

        [HttpPost]
        [ActionName(RollbackViewModel.RollbackAndPublishAction)]
        public ActionResult RollbackAndPublish(int id, DateTime rollbackDate) => this.RestoreOrRollback(() => this.RollbackService.Rollback(id, rollbackDate, true));

        private ActionResult RestoreOrRollback(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception) when (exception is ArgumentException || exception is InvalidOperationException)
            {
                return this.JsonResult(new { isSuccess = false, message = exception.Message }, JsonRequestBehavior.AllowGet);
            }

            return this.JsonResult(new { isSuccess = true, reloadPage = true }, JsonRequestBehavior.AllowGet);
        }
    }
}
