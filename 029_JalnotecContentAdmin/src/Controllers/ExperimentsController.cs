/*
 * Runs page experiments in the content admin: starting one from a published page with no pending
 * changes plus a first copy, renaming, cloning and deleting copies, setting traffic split and
 * click targets, scheduling, ending and deleting. An experiment has an original page plus up to
 * three variant slots, and allocations and click selectors are kept per slot in the order
 * original, Variant1, Variant2, Variant3. Setup chains on the server: the SetAudience post returns
 * the SetSchedule form, whose post publishes the copies and returns Summary. Data access shares
 * the inherited UnitOfWork, and many writes refresh pages through PageStateService before
 * UnitOfWork.Save. Dialogs and errors come back as partial views, and finished actions as JSON for
 * the client.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using Jalnotec.ContentAdmin.Models.Experiments;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Models;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.Core.Plugins.Experiments;
using Jalnotec.Core.Context;
using Jalnotec.Common.Providers;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
namespace Jalnotec.ContentAdmin.Controllers
{
    /// <summary>
    /// The role list on the class covers every action below, so no action repeats a role check of
    /// its own.
    /// </summary>
    [DependencyName("ContentAdmin:Experiments")]
    [AuthorizationRequired(AllowedRoles = new [] { "BRARETIA_ContentAdmin", "BRARETIA_Implementer", "BRARETIA_FrontEndDev" })]
    public class ExperimentsController : BaseController
    {
        // The collaborators are readonly and set once in the constructor; any data access not
        // delegated to them goes through the UnitOfWork inherited from BaseController, which every
        // repository call and Save in this controller shares.
        protected readonly IExperimentService ExperimentService;
        protected readonly IPagePublishingService PagePublishingService;
        protected readonly IPublishInfoService PublishInfoService;
        protected readonly IContentProvider ContentProvider;
        protected readonly IPageStateService PageStateService;
        protected readonly IPageCopyService PageCopyService;
        protected readonly IDeleteService DeleteService;
        protected readonly IContentContextProvider ContentContextProvider;
        protected readonly IExperimentManager ExperimentManager;

        // Only the unit-of-work factory is handed to the base class; every other dependency is
        // stored unchanged on its field.
        public ExperimentsController(
            IUnitOfWorkFactory unitOfWorkFactory,
            IExperimentService experimentService,
            IPagePublishingService pagePublishingService,
            IPublishInfoService publishInfoService,
            IContentProvider contentProvider,
            IPageStateService pageStateService,
            IPageCopyService pageCopyService,
            IDeleteService deleteService,
            IContentContextProvider contentContextProvider,
            IExperimentManager experimentManager)
            : base(unitOfWorkFactory)
        {
            this.ExperimentService = experimentService;
            this.PagePublishingService = pagePublishingService;
            this.PublishInfoService = publishInfoService;
            this.ContentProvider = contentProvider;
            this.PageStateService = pageStateService;
            this.PageCopyService = pageCopyService;
            this.DeleteService = deleteService;
            this.ContentContextProvider = contentContextProvider;
            this.ExperimentManager = experimentManager;
        }

        // Runs the same prerequisite checks as the post, so the dialog shows an error view instead
        // of a form when the page cannot start an experiment; only the content key is prefilled.
        [HttpGet]
        public ActionResult NewExperiment(int contentKey)
        {
            var prerequisitesActionResult = this.VerifyNewExperimentPrerequisites(contentKey);
            if (prerequisitesActionResult != null)
            {
                return prerequisitesActionResult;
            }

            var viewModel = new NewExperimentViewModel
            {
                ContentKey = contentKey
            };
            return this.PartialView(viewModel);
        }

        [HttpPost]
        public ActionResult NewExperiment(NewExperimentViewModel viewModel)
        {
            // Names must be unique per website, not globally, so another site may reuse a name;
            // the website comes from the current SiteContext.
            var experimentRepository = this.UnitOfWork.GetTypedRepository<IExperimentRepository>();
            if (experimentRepository.GetTable().Any(o => o.Name == viewModel.Name && o.WebsiteId == SiteContext.Current.WebsiteDto.Id))
            {
                this.ModelState.AddModelError("Name", "An experiment with this name already exists for this website, choose another experiment name.");
            }

            // Validation failures, including the duplicate name just added, redisplay the form
            // before any prerequisite query runs.
            if (!this.ModelState.IsValid)
            {
                return this.PartialView(viewModel);
            }

            // Prerequisites are checked again on post because publishing or another experiment may
            // have changed the page since the form was opened.
            var prerequisitesActionResult = this.VerifyNewExperimentPrerequisites(viewModel.ContentKey);
            if (prerequisitesActionResult != null)
            {
                return prerequisitesActionResult;
            }

            // The experiment is saved before the copy is made so that it is stored when
            // CopyPageForExperiment ties the new page to experiment.Id.
            var experiment = this.ExperimentService.CreateExperiment(viewModel.ContentKey, viewModel.Name, viewModel.Description, viewModel.Metric);
            this.UnitOfWork.Save();

            // The first copy is named "Test Variant 1"; later copies come from CloneVariant with
            // user-chosen names, which are checked for duplicates against names like this one.
            var copyContentKey = this.PageCopyService.CopyPageForExperiment(viewModel.ContentKey, "Test Variant 1", experiment.Id);
            this.ExperimentService.AddContentItemToExperiment(experiment, copyContentKey);
            // Both the original and its copy get their page state refreshed because each now
            // belongs to the experiment; the second Save commits the link and both updates.
            this.PageStateService.Update(viewModel.ContentKey);
            this.PageStateService.Update(copyContentKey);

            this.UnitOfWork.Save();

            // The client is sent to the new copy's item page, e.g. copy key 512 gives
            // /Content/Item/512.
            return this.Json(new
            {
                isSuccess = true,
                reloadPage = true,
                url = $"/Content/Item/{copyContentKey}"
            }, JsonRequestBehavior.AllowGet);
        }

        // Returns the first failing check as an error partial view, or null when the page may
        // start an experiment; the checks run in order: unpublished changes, future publish,
        // future rollback, running experiment, pending experiment. Callers treat any non-null
        // result as the final response.
        private ActionResult VerifyNewExperimentPrerequisites(int contentKey)
        {
            // Any modified context counts, so a single unpublished change blocks the experiment.
            var unpublishedContexts = this.PublishInfoService.GetModifiedContexts(contentKey, null);
            if (unpublishedContexts.Count > 0)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "New Experiment",
                    Message = "The current page has unpublished changes, publish or rollback changes to start an experiment."
                });
            }

            // Both future-date searches start from the current time given by DateTimeProvider, and
            // a null result is treated the same as an empty one.
            var futurePublishDates = this.PublishInfoService.FindNonrollbackPublishDates(contentKey, DateTimeProvider.Current.Now, true);
            if (futurePublishDates != null && futurePublishDates.Any())
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "New Experiment",
                    Message = "The current page has a future publish date. To continue clear the future publish date or wait for the future publish to occur."
                });
            }

            var futureRollbackDates = this.PublishInfoService.FindRollbackPublishDates(contentKey, DateTimeProvider.Current.Now, true);
            if (futureRollbackDates != null && futureRollbackDates.Any())
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "New Experiment",
                    Message = "The current page has a future rollback date. To continue clear the future rollback date or wait for the future rollback to occur."
                });
            }

            // Both experiment lookups go by this page as an experiment's original content key, and
            // either match blocks a second experiment on the page.
            var experimentRepository = this.UnitOfWork.GetTypedRepository<IExperimentRepository>();
            var runningExperiment = experimentRepository.GetRunningExperimentByOriginalContentKey(contentKey);
            if (runningExperiment != null)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "New Experiment",
                    Message = "The current page is part of an active experiment. A page can only be part of a single ongoing experiment at a time."
                });
            }

            var pendingExperiment = experimentRepository.GetPendingExperimentByOriginalContentKey(contentKey);
            if (pendingExperiment != null)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "New Experiment",
                    Message = "Can not create this experiment, a pending experiment already exists for this page."
                });
            }

            return null;
        }

        // This lookup takes the page's content key rather than the original-key lookups used
        // elsewhere, and the NewExperiment view is reused, prefilled with the stored values.
        [HttpGet]
        public ActionResult EditExperiment(int contentKey)
        {
            var pendingExperiment = this.UnitOfWork
                .GetTypedRepository<IExperimentRepository>()
                .GetPendingExperimentByContentKey(contentKey);

            if (pendingExperiment == null)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "Edit Experiment",
                    Message = "The current page is not part of any pending experiments."
                });
            }

            // Metric is stored as its enum name string; the goal is not stored but derived from
            // the metric each time the form is built.
            var metric = pendingExperiment.Metric.ToEnum<Experiment.MetricType>(true);
            var viewModel = new NewExperimentViewModel
            {
                ContentKey = contentKey,
                Name = pendingExperiment.Name,
                Description = pendingExperiment.Description,
                Goal = Experiment.GetGoalForMetric(metric),
                Metric = metric
            };

            return this.PartialView("NewExperiment", viewModel);
        }

        [HttpPost]
        public ActionResult EditExperiment(NewExperimentViewModel viewModel)
        {
            // A page with no pending experiment gets the error view, and nothing is validated or
            // saved.
            var pendingExperiment = this.UnitOfWork.GetTypedRepository<IExperimentRepository>().GetPendingExperimentByContentKey(viewModel.ContentKey);

            if (pendingExperiment == null)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "Edit Experiment",
                    Message = "The current page is not part of any pending experiments."
                });
            }

            var experimentRepository = this.UnitOfWork.GetTypedRepository<IExperimentRepository>();
            // The o.Id != pendingExperiment.Id term lets the experiment keep its current name,
            // e.g. resaving "Hero test" unchanged does not collide with itself.
            if (experimentRepository.GetTable().Any(o => o.Name == viewModel.Name && o.Id != pendingExperiment.Id && o.WebsiteId == SiteContext.Current.WebsiteDto.Id))
            {
                this.ModelState.AddModelError("Name", "An experiment with this name already exists for this website, choose another experiment name.");
            }

            if (!this.ModelState.IsValid)
            {
                return this.PartialView("NewExperiment", viewModel);
            }

            // Entity fields change in place and one Save writes them; a null description is stored
            // as an empty string, and the posted Goal is not persisted.
            pendingExperiment.Name = viewModel.Name;
            pendingExperiment.Description = viewModel.Description ?? string.Empty;
            pendingExperiment.Metric = viewModel.Metric.ToString();

            this.UnitOfWork.Save();

            // Unlike creation, the redirect stays on the page the user edited from.
            return this.Json(new
            {
                isSuccess = true,
                reloadPage = true,
                url = $"/Content/Item/{viewModel.ContentKey}"
            }, JsonRequestBehavior.AllowGet);
        }

        // The original of a pending experiment keeps its fixed name, so only copies reach the
        // rename form, which is prefilled from the latest content item.
        [HttpGet]
        public ActionResult EditVariantName(int contentKey)
        {
            var openExperiment = this.UnitOfWork.GetTypedRepository<IExperimentRepository>().GetPendingExperimentByOriginalContentKey(contentKey);
            if (openExperiment != null)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "Edit Experiment Variant Name",
                    Message = "The current page is the original test variant and can not have its name changed."
                });
            }

            var item = this.UnitOfWork.GetTypedRepository<IContentItemRepository>().GetLatestContentItemByKey(contentKey);
            return this.PartialView(new ExperimentVariantBasicModel
            {
                ContentKey = contentKey,
                Name = item.Name
            });
        }

        [HttpPost]
        public ActionResult EditVariantName(ExperimentVariantBasicModel viewModel)
        {
            var experimentRepository = this.UnitOfWork.GetTypedRepository<IExperimentRepository>();

            // Names must be unique among the latest versions of the experiment's pages; the page
            // being renamed is excluded, so keeping the same name passes.
            var otherExperimentContentKeys = experimentRepository.GetContentKeysForOpenExperiment(viewModel.ContentKey);
            var items = this.UnitOfWork.GetTypedRepository<IContentItemRepository>().GetLatestContentItemsByKey(otherExperimentContentKeys);
            if (items.Any(o => o.Name == viewModel.Name && o.ContentKey != viewModel.ContentKey))
            {
                this.ModelState.AddModelError("Name", "An experiment variant already exists with this name.");
            }

            if (!this.ModelState.IsValid)
            {
                return this.PartialView(viewModel);
            }

            // The original check runs after validation here, so an invalid name on the original
            // shows the form errors first.
            var experiment = experimentRepository.GetPendingExperimentByOriginalContentKey(viewModel.ContentKey);
            if (experiment != null)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "Edit Experiment Variant Name",
                    Message = "The current page is the original test variant and can not be deleted."
                });
            }

            // Only the latest content item's name changes, and its page state is refreshed before
            // the save.
            var item = this.UnitOfWork.GetTypedRepository<IContentItemRepository>().GetLatestContentItemByKey(viewModel.ContentKey);
            item.Name = viewModel.Name;

            this.PageStateService.Update(viewModel.ContentKey);

            this.UnitOfWork.Save();

            // closeColorbox asks the client to close the dialog as well as reload the page.
            return this.Json(new
            {
                isSuccess = true,
                reloadPage = true,
                closeColorbox = true
            }, JsonRequestBehavior.AllowGet);
        }

        // The confirmation view gets only the experiment id as its model.
        [HttpGet]
        public ActionResult EditScheduledExperiment(Guid experimentId)
        {
            return this.PartialView(experimentId);
        }

        [HttpPost]
        [ActionName("EditScheduledExperiment")]
        public ActionResult EditScheduledExperimentPost(Guid experimentId)
        {
            // Moves the experiment back to Draft and clears its start time, then strips scheduled
            // publish times from the copies.
            var experiment = this.UnitOfWork.GetTypedRepository<IExperimentRepository>().Get(experimentId);

            experiment.Status = Experiment.StatusType.Draft.ToString();
            experiment.StartOn = null;

            this.UnitOfWork.Save();

            // The original is skipped in the SQL, so only copies lose their PublishOn values; page
            // state is refreshed for every key, the original included.
            var contentKeys = this.UnitOfWork.GetTypedRepository<IExperimentRepository>().GetContentKeysForExperiment(experiment);
            foreach (var contentKey in contentKeys)
            {
                if (contentKey != experiment.OriginalContentKey)
                {
                    // Clears PublishOn on every ContentItem row whose PageContentKey is the copy's
                    // key; the key is sent as a parameter rather than spliced into the SQL.
                    this.UnitOfWork.DataProvider.SqlExecuteNonQuery("UPDATE ContentItem\r\n                            SET PublishOn = NULL\r\n                            WHERE PageContentKey = @contentKey", new Collection<IDbDataParameter>
                    {
                        new SqlParameter("contentKey", contentKey)
                    });

                    // Fields are reached through the same PageContentKey match, so a copy's items
                    // and their fields are cleared together.
                    this.UnitOfWork.DataProvider.SqlExecuteNonQuery("UPDATE ContentItemField\r\n                            SET PublishOn = NULL\r\n                            WHERE ContentKey IN\r\n                                (SELECT ContentKey FROM ContentItem WHERE PageContentKey = @contentKey)", new Collection<IDbDataParameter>
                    {
                        new SqlParameter("contentKey", contentKey)
                    });
                }

                this.PageStateService.Update(contentKey);
            }

            return this.Json(new
            {
                isSuccess = true,
                reloadPage = true
            }, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public ActionResult SaveExperiment(Guid experimentId)
        {
            return this.PartialView(experimentId);
        }

        // Writes nothing; it only tells the client to reopen the original page. openContentKey
        // joins the latest item's VariantKey and ContentKey with a hyphen, e.g. 2 and 77 give
        // "2-77".
        [HttpPost]
        [ActionName("SaveExperiment")]
        public ActionResult SaveExperimentPost(Guid experimentId)
        {
            var experiment = this.UnitOfWork.GetTypedRepository<IExperimentRepository>().Get(experimentId);
            var contentItem = this.UnitOfWork.GetTypedRepository<IContentItemRepository>().GetLatestContentItemByKey(experiment.OriginalContentKey);

            return this.Json(new
            {
                isSuccess = true,
                openContentKey = $"{contentItem.VariantKey}-{contentItem.ContentKey}",
                reloadPage = true,
                url = $"/Content/Item/{experiment.OriginalContentKey}"
            }, JsonRequestBehavior.AllowGet);
        }

        // The confirmation is shown only for an existing experiment; an unknown id gets an error
        // naming that id.
        [HttpGet]
        public ActionResult DeleteExperiment(Guid experimentId)
        {
            var experiment = this.UnitOfWork.GetTypedRepository<IExperimentRepository>().Get(experimentId);
            if (experiment == null)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "Delete Experiment",
                    Message = $"There is no experiment with id ({experimentId})"
                });
            }

            return this.PartialView(experimentId);
        }

        [HttpPost]
        [ActionName("DeleteExperiment")]
        public ActionResult DeleteExperimentPost(Guid experimentId)
        {
            // The existence check is repeated because the id arrives again with the posted form.
            var experimentRepository = this.UnitOfWork.GetTypedRepository<IExperimentRepository>();
            var experiment = experimentRepository.Get(experimentId);

            if (experiment == null)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "Delete Experiment",
                    Message = $"There is no experiment with id ({experimentId})"
                });
            }

            // After the service deletes the experiment, the content keys are read from the same
            // experiment object, and each page's state is refreshed before one final Save.
            this.ExperimentService.DeleteExperiment(experiment);

            var contentKeys = experimentRepository.GetContentKeysForExperiment(experiment);
            foreach (var contentKey in contentKeys)
            {
                this.PageStateService.Update(contentKey);
            }

            this.UnitOfWork.Save();

            return this.Json(new
            {
                isSuccess = true,
                reloadPage = true
            }, JsonRequestBehavior.AllowGet);
        }

        // Same existence check as the delete confirmation, showing the end-experiment dialog
        // instead.
        [HttpGet]
        public ActionResult EndExperiment(Guid experimentId)
        {
            var experiment = this.UnitOfWork.GetTypedRepository<IExperimentRepository>().Get(experimentId);
            if (experiment == null)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "End Experiment",
                    Message = $"There is no experiment with id ({experimentId})"
                });
            }

            return this.PartialView(experimentId);
        }

        [HttpPost]
        [ActionName("EndExperiment")]
        public ActionResult EndExperimentPost(Guid experimentId)
        {
            var experiment = this.UnitOfWork.GetTypedRepository<IExperimentRepository>().Get(experimentId);
            if (experiment == null)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "End Experiment",
                    Message = $"There is no experiment with id ({experimentId})"
                });
            }

            // Ending is delegated wholly to the experiment manager, which is handed this
            // controller's unit of work.
            this.ExperimentManager.EndExperiment(this.UnitOfWork, experiment);

            return this.Json(new
            {
                isSuccess = true,
                reloadPage = true
            }, JsonRequestBehavior.AllowGet);
        }

        // The latest content item is loaded first because the prerequisite check needs its
        // ExperimentId and the view shows its name.
        [HttpGet]
        public ActionResult DeleteVariant(int contentKey)
        {
            var item = this.UnitOfWork.GetTypedRepository<IContentItemRepository>().GetLatestContentItemByKey(contentKey);

            var prerequisiteMessage = this.VerifyDeleteVariantPrerequisites(contentKey, item);
            if (prerequisiteMessage != null)
            {
                return prerequisiteMessage;
            }

            return this.PartialView(new ExperimentVariantBasicModel
            {
                ContentKey = contentKey,
                Name = item.Name
            });
        }

        [HttpPost]
        [ActionName("DeleteVariant")]
        public ActionResult DeleteVariantPost(int contentKey)
        {
            var item = this.UnitOfWork.GetTypedRepository<IContentItemRepository>().GetLatestContentItemByKey(contentKey);

            // On invalid model state the confirmation view is rebuilt from the stored item, not
            // from posted values.
            if (!this.ModelState.IsValid)
            {
                return this.PartialView(new ExperimentVariantBasicModel
                {
                    ContentKey = contentKey,
                    Name = item.Name
                });
            }

            var prerequisiteMessage = this.VerifyDeleteVariantPrerequisites(contentKey, item);
            if (prerequisiteMessage != null)
            {
                return prerequisiteMessage;
            }

            // ExperimentId has a value here because the prerequisite check rejected items without
            // one.
            var experiment = this.UnitOfWork.GetTypedRepository<IExperimentRepository>().Get(item.ExperimentId.Value);

            // The page is deleted and removed from the experiment in one Save; the client is then
            // sent to the experiment's original page.
            this.DeleteService.Delete(contentKey);
            this.ExperimentService.RemoveContentItemFromExperiment(experiment, contentKey);
            this.UnitOfWork.Save();

            return this.Json(new
            {
                isSuccess = true,
                reloadPage = true,
                url = $"/Content/Item/{experiment.OriginalContentKey}"
            }, JsonRequestBehavior.AllowGet);
        }

        // Returns an error view or null: the original of a pending experiment may not be deleted,
        // and a page with no ExperimentId is not a copy that can be removed.
        private ActionResult VerifyDeleteVariantPrerequisites(int contentKey, ContentItem contentItem)
        {
            var openExperiment = this.UnitOfWork.GetTypedRepository<IExperimentRepository>().GetPendingExperimentByOriginalContentKey(contentKey);
            if (openExperiment != null)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "Delete Experiment Variant",
                    Message = "The current page is the original test variant and can not be deleted."
                });
            }

            if (!contentItem.ExperimentId.HasValue)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "Delete Experiment Variant",
                    Message = "The current page is not associated with a pending experiment."
                });
            }

            return null;
        }

        // Allowed for the original or any copy of a pending experiment; useCloneMessaging defaults
        // to true and is passed to the view unchanged.
        [HttpGet]
        public ActionResult CloneVariant(int contentKey, bool useCloneMessaging = true)
        {
            var experimentRepository = this.UnitOfWork.GetTypedRepository<IExperimentRepository>();

            var experiment = experimentRepository.GetPendingExperimentByContentKey(contentKey);
            if (experiment == null)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "Clone Experiment Variant",
                    Message = $"The content key ({contentKey}) is not part of a draft experiment and can not be cloned for an experiment."
                });
            }

            var otherExperimentContentKeys = experimentRepository.GetContentKeysForOpenExperiment(contentKey);
            // Four or more keys in the open experiment block another copy; the entity has room for
            // one original and three variant content keys.
            if (otherExperimentContentKeys.Count() >= 4)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "Clone Experiment Variant",
                    Message = "Can not create a new experiment variant, experiment already has max number of variants."
                });
            }

            // The original is labelled "Original" rather than with its content item name, matching
            // the label used in the audience view.
            var name = experiment.OriginalContentKey == contentKey ? "Original" : this.UnitOfWork.GetTypedRepository<IContentItemRepository>().GetLatestContentItemByKey(contentKey).Name;

            return this.PartialView(new CloneExperimentModel
            {
                ContentKey = contentKey,
                Name = name,
                UseCloneMessaging = useCloneMessaging
            });
        }

        [HttpPost]
        public ActionResult CloneVariant(CloneExperimentModel viewModel)
        {
            var experimentRepository = this.UnitOfWork.GetTypedRepository<IExperimentRepository>();

            var experiment = experimentRepository.GetPendingExperimentByContentKey(viewModel.ContentKey);
            if (experiment == null)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "Clone Experiment Variant",
                    Message = $"The content key ({viewModel.ContentKey}) is not part of a draft experiment and can not be cloned for an experiment."
                });
            }

            // Both checks from the form are repeated on post, since the experiment may have
            // changed in between.
            var otherExperimentContentKeys = experimentRepository.GetContentKeysForOpenExperiment(viewModel.ContentKey);
            if (otherExperimentContentKeys.Count() >= 4)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "Clone Experiment Variant",
                    Message = "Can not create a new experiment variant, experiment already has max number of variants."
                });
            }

            // No self-exclusion is needed because the copy does not exist yet; any page of the
            // experiment whose latest name matches, the original included, triggers the error.
            var items = this.UnitOfWork.GetTypedRepository<IContentItemRepository>().GetLatestContentItemsByKey(otherExperimentContentKeys).ToList();
            if (items.Any(o => o.Name == viewModel.Name))
            {
                this.ModelState.AddModelError("Name", "An experiment variant already exists with this name.");
            }

            if (!this.ModelState.IsValid)
            {
                return this.PartialView(viewModel);
            }

            // The copy is made from the page the user cloned, which may itself be a copy, so a
            // clone can start from any variant's content.
            var copyContentKey = this.PageCopyService.CopyPageForExperiment(viewModel.ContentKey, viewModel.Name, experiment.Id);
            this.ExperimentService.AddContentItemToExperiment(experiment, copyContentKey);
            // Saved once to store the link, then again after the copy's page state refresh.
            this.UnitOfWork.Save();

            this.PageStateService.Update(copyContentKey);

            this.UnitOfWork.Save();

            return this.Json(new
            {
                isSuccess = true,
                reloadPage = true,
                url = $"/Content/Item/{copyContentKey}"
            }, JsonRequestBehavior.AllowGet);
        }

        // Prepares the traffic-split form for a pending experiment found by any of its pages,
        // after checking click targets and normalising the stored allocations.
        [HttpGet]
        public ActionResult SetAudience(int contentKey)
        {
            var experimentRepository = this.UnitOfWork.GetTypedRepository<IExperimentRepository>();

            var experiment = experimentRepository.GetPendingExperimentByContentKey(contentKey);
            if (experiment == null)
            {
                return this.PartialView("ExperimentError", new ExperimentErrorModel
                {
                    Title = "Set Audience",
                    Message = "The current page is not part of any pending experiments."
                });
            }

            // For click-tracking experiments every present slot needs a selector; && binds tighter
            // than ||, so each variant term means that variant exists and its selector is blank,
            // while the original's selector is checked unconditionally.
            if (experiment.Metric == Experiment.MetricType.ClickTracking.ToString())
            {
                if (experiment.OriginalClickTrackingSelector.IsBlank() ||
                    experiment.Variant1ContentKey.HasValue && experiment.Variant1ClickTrackingSelector.IsBlank() ||
                    experiment.Variant2ContentKey.HasValue && experiment.Variant2ClickTrackingSelector.IsBlank() ||
                    experiment.Variant3ContentKey.HasValue && experiment.Variant3ClickTrackingSelector.IsBlank())
                {
                    return this.PartialView("ExperimentError", new ExperimentErrorModel
                    {
                        Title = "Missing Click Targets",
                        Message = "One or more test variants don't have a click target selected for the experiment."
                    });
                }
            }

            // Allocations are collected in slot order, original first, skipping empty variant
            // slots, so the list length equals the number of pages in the test.
            var allocations = new List<int> { experiment.OriginalAllocation };
            if (experiment.Variant1ContentKey.HasValue)
            {
                allocations.Add(experiment.Variant1Allocation);
            }
            if (experiment.Variant2ContentKey.HasValue)
            {
                allocations.Add(experiment.Variant2Allocation);
            }
            if (experiment.Variant3ContentKey.HasValue)
            {
                allocations.Add(experiment.Variant3Allocation);
            }

            // A stored split that does not total 100 or gives any page 0 is replaced by an even
            // default, e.g. 60|30 (sum 90) becomes 50|50 and 50|50|0 becomes 34|33|33, the extra
            // point going to the original; a single-entry list keeps its value.
            if (allocations.Sum(o => o) != 100 || allocations.Any(o => o == 0))
            {
                if (allocations.Count == 4)
                {
                    allocations[0] = 25;
                    allocations[1] = 25;
                    allocations[2] = 25;
                    allocations[3] = 25;
                }
                else if (allocations.Count == 3)
                {
                    allocations[0] = 34;
                    allocations[1] = 33;
                    allocations[2] = 33;
                }
                else if (allocations.Count == 2)
                {
                    allocations[0] = 50;
                    allocations[1] = 50;
                }
            }

            // Allocations travel as one pipe-joined string such as "34|33|33", which the post
            // splits again in the same slot order.
            var viewModel = new SetAudienceViewModel
            {
                Id = experiment.Id,
                UsesClickTracking = experiment.Metric == Experiment.MetricType.ClickTracking.ToString(),
                IncludedAllocation = experiment.IncludedAllocation,
                VariantAllocations = string.Join("|", allocations.ToArray())
            };

            // The loaded experiment is passed in so the names are read without a second lookup.
            FinalizeSetAudienceViewModel(viewModel, experiment);

            return this.PartialView(viewModel);
        }

        [HttpPost]
        public ActionResult SetAudience(SetAudienceViewModel model)
        {
            // Trailing separators are removed before the string is stored back on the model or
            // split.
            model.VariantAllocations = model.VariantAllocations.TrimEnd('|');

            if (!this.ModelState.IsValid)
            {
                // The form is redisplayed with the variant names rebuilt from the stored
                // experiment.
                this.FinalizeSetAudienceViewModel(model);
                return this.PartialView(model);
            }

            var experimentRepository = this.UnitOfWork.GetRepository<Experiment>();
            var experiment = experimentRepository.Get(model.Id);
            experiment.IncludedAllocation = model.IncludedAllocation;

            // Entries are consumed in slot order and only by slots that hold a page: with Variant1
            // and Variant3 set, "40|30|30" gives 40 to the original, 30 to Variant1 and 30 to
            // Variant3. Int32.Parse throws on a non-numeric entry.
            var allocations = model.VariantAllocations.Split('|');
            experiment.OriginalAllocation = Int32.Parse(allocations[0]);

            int index = 1;
            if (experiment.Variant1ContentKey.HasValue)
            {
                experiment.Variant1Allocation = Int32.Parse(allocations[index]);
                index++;
            }

            if (experiment.Variant2ContentKey.HasValue)
            {
                experiment.Variant2Allocation = Int32.Parse(allocations[index]);
                index++;
            }

            if (experiment.Variant3ContentKey.HasValue)
            {
                experiment.Variant3Allocation = Int32.Parse(allocations[index]);
            }

            // After saving, the flow moves on by returning the schedule form for the same
            // experiment.
            this.UnitOfWork.Save();

            return this.SetSchedule(model.Id);
        }

        // Fills VariantNames in the same order as the allocation list: "Original" first, then each
        // present variant slot.
        private void FinalizeSetAudienceViewModel(SetAudienceViewModel model, Experiment experiment = null)
        {
            if (experiment == null)
            {
                experiment = this.UnitOfWork.GetRepository<Experiment>().Get(model.Id);
            }

            var variantNames = new List<string>
            {
                "Original"
            };

            var contentItemRepository = this.UnitOfWork.GetRepository<ContentItem>();
            // Takes the first ContentItem row with the key, not specifically the latest one, and
            // adds null when none exists; it is called only for slots whose key has a value, so
            // .Value does not throw.
            Action<int?> addVariantName = variantContentKey =>
            {
                var contentItem = contentItemRepository.GetTable().FirstOrDefault(o => o.ContentKey == variantContentKey.Value);
                variantNames.Add(contentItem?.Name);
            };

            if (experiment.Variant1ContentKey.HasValue)
            {
                addVariantName(experiment.Variant1ContentKey);
            }
            if (experiment.Variant2ContentKey.HasValue)
            {
                addVariantName(experiment.Variant2ContentKey);
            }
            if (experiment.Variant3ContentKey.HasValue)
            {
                addVariantName(experiment.Variant3ContentKey);
            }

            model.VariantNames = variantNames;
        }

        // Prefills from the stored experiment; Enum.Parse throws if EndCondition holds a string
        // that is not an EndConditionType name.
        [HttpGet]
        public ActionResult SetSchedule(Guid experimentId)
        {
            var experiment = this.UnitOfWork.GetRepository<Experiment>().Get(experimentId);
            var viewModel = new SetScheduleViewModel
            {
                Id = experimentId,
                ContentKey = experiment.OriginalContentKey,
                StartOn = experiment.StartOn,
                EndOn = experiment.EndOn,
                NumberOfParticipants = experiment.NumberOfParticipants,
                EndCondition = (Experiment.EndConditionType)Enum.Parse(typeof(Experiment.EndConditionType), experiment.EndCondition)
            };

            return this.PartialView("SetSchedule", viewModel);
        }

        [HttpPost]
        public ActionResult SetSchedule(SetScheduleViewModel model)
        {
            // Compares UTC dates, not times, against yesterday: if today is day 10 in UTC, a start
            // on day 9 passes and day 8 fails. A null start passes and later means start now.
            if (model.UtcStartOn != null && DateTimeProvider.Current.Now.UtcDateTime.Date.AddDays(-1) > model.UtcStartOn.Value.UtcDateTime.Date)
            {
                this.ModelState.AddModelError("StartOn", "The start date must be in the future.");
            }

            // Participants are required unless the experiment ends by date alone; a null count is
            // treated as 0.
            if (model.EndCondition != Experiment.EndConditionType.EndDate && (model.NumberOfParticipants ?? 0) <= 0)
            {
                this.ModelState.AddModelError("NumberOfParticipants", "The experiment must include at least one visitor.");
            }

            // The date rules below apply to every end condition except NumberOfParticipants.
            var hasTimeLimit = model.EndCondition != Experiment.EndConditionType.NumberOfParticipants;
            if(hasTimeLimit && model.UtcStartOn != null && model.UtcEndOn != null && model.UtcStartOn > model.UtcEndOn)
            {
                this.ModelState.AddModelError("EndOn", "The end date must be after the start date.");
            }

            if (hasTimeLimit && model.UtcEndOn == null)
            {
                this.ModelState.AddModelError("EndOn", "The end date is required.");
            }
            // Unlike the start rule, this compares full instants, so an end time earlier today
            // already fails.
            if (hasTimeLimit && model.UtcEndOn != null && DateTimeProvider.Current.Now > model.UtcEndOn.Value)
            {
                this.ModelState.AddModelError("EndOn", "The end date must be in the future.");
            }

            if (!this.ModelState.IsValid)
            {
                return this.PartialView(model);
            }

            var experiment = this.UnitOfWork.GetRepository<Experiment>().Get(model.Id);
            // Fields unused by the chosen condition are reset: EndOn becomes null under
            // NumberOfParticipants, and the participant count becomes 0 under EndDate.
            experiment.EndCondition = model.EndCondition.ToString();
            experiment.EndOn = model.EndCondition != Experiment.EndConditionType.NumberOfParticipants ? model.UtcEndOn : (DateTimeOffset?)null;
            experiment.NumberOfParticipants = model.EndCondition != Experiment.EndConditionType.EndDate ? model.NumberOfParticipants ?? 0 : 0;

            experiment.StartOn = model.UtcStartOn;
            // With no start time the experiment runs at once and StartedOn is stamped now;
            // otherwise it waits as Scheduled.
            if (!experiment.StartOn.HasValue)
            {
                experiment.Status = Experiment.StatusType.Running.ToString();
                experiment.StartedOn = DateTimeProvider.Current.Now;
            }
            else
            {
                experiment.Status = Experiment.StatusType.Scheduled.ToString();
            }

            // One timestamp is taken so every copy is published at the same instant.
            var currentDateTimeOffset  = DateTimeProvider.Current.Now;
            
            // Only copies are published, each with all its modified contexts; the original is not
            // published and only has its page state refreshed below.
            var openContentKeys = this.UnitOfWork
                .GetTypedRepository<IExperimentRepository>()
                .GetContentKeysForExperiment(experiment)
                .Where(o => o != experiment.OriginalContentKey);
            foreach (var contentKey in openContentKeys)
            {
                var modifiedContexts = this.PublishInfoService.GetModifiedContexts(contentKey).Select(o => (ContentContextModel)o).ToList();
                this.PagePublishingService.Publish(contentKey, currentDateTimeOffset, null, this.ContentContextProvider.CurrentUserProfile, modifiedContexts, true);

                this.PageStateService.Update(contentKey);
            }

            this.PageStateService.Update(experiment.OriginalContentKey);

            this.UnitOfWork.Save();

            // Returns the summary view directly instead of a JSON result, ending the setup flow on
            // the summary.
            return this.Summary(model.Id);
        }

        // Has no verb attribute, so it answers any request and is also called directly by the
        // schedule post.
        public ActionResult Summary(Guid experimentId)
        {
            var experimentRepository = this.UnitOfWork.GetTypedRepository<IExperimentRepository>();
            var experiment = experimentRepository.Get(experimentId);

            // Names come from the latest content item of each experiment page; a slot whose item
            // is not found gets a null name.
            var originalContentKeys = experimentRepository.GetContentKeysForExperiment(experiment);
            var contentItems = this.UnitOfWork.GetTypedRepository<IContentItemRepository>().GetLatestContentItemsByKey(originalContentKeys);

            var metricType = experiment.Metric.ToEnum<Experiment.MetricType>(true);
            // StartOn and EndOn are sent as milliseconds since the Unix epoch in UTC, e.g. a start
            // one day after the epoch gives 86,400,000; an unset date stays null.
            var viewModel = new SummaryViewModel
            {
                ExperimentId = experimentId,
                Name = experiment.Name,
                Description = experiment.Description,
                EndCondition=experiment.EndCondition.ToEnum<Experiment.EndConditionType>(true),
                Goal = Experiment.GetGoalForMetric(metricType).ToString().SplitCamelCase(),
                Metric = metricType.ToString().SplitCamelCase(),
                StartOn = experiment.StartOn.HasValue ? (experiment.StartOn.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds : (double?)null,
                EndOn = experiment.EndOn.HasValue ? (experiment.EndOn.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds : (double?)null,
                IncludedAllocation = experiment.IncludedAllocation,
                NumberOfParticipants=experiment.NumberOfParticipants,
                OriginalAllocation = experiment.OriginalAllocation,
                Variant1Allocation = experiment.Variant1Allocation,
                Variant2Allocation = experiment.Variant2Allocation,
                Variant3Allocation = experiment.Variant3Allocation,
                Variant1Name = experiment.Variant1ContentKey != null ? contentItems.FirstOrDefault(o => o.ContentKey == experiment.Variant1ContentKey)?.Name : null,
                Variant2Name = experiment.Variant2ContentKey != null ? contentItems.FirstOrDefault(o => o.ContentKey == experiment.Variant2ContentKey)?.Name : null,
                Variant3Name = experiment.Variant3ContentKey != null ? contentItems.FirstOrDefault(o => o.ContentKey == experiment.Variant3ContentKey)?.Name : null
            };

            return this.PartialView("Summary", viewModel);
        }

        // Blanks all four slot selectors to empty strings and saves, returning an empty response
        // with nothing for the client to read.
        [HttpPost]
        public ActionResult ClearClickTracking(Guid experimentId)
        {
            var experiment = this.UnitOfWork.GetRepository<Experiment>().Get(experimentId);
            experiment.OriginalClickTrackingSelector = string.Empty;
            experiment.Variant1ClickTrackingSelector = string.Empty;
            experiment.Variant2ClickTrackingSelector = string.Empty;
            experiment.Variant3ClickTrackingSelector = string.Empty;
            this.UnitOfWork.Save();

            return new EmptyResult();
        }

        // Sets the selector of the slot whose content key matches, checking the original first; a
        // key outside the experiment throws ArgumentException before anything is saved.
        [HttpPost]
        public ActionResult UpdateClickTrackingSelector(Guid experimentId, int contentKey, string selector)
        {
            var experiment = this.UnitOfWork.GetRepository<Experiment>().Get(experimentId);
            if (contentKey == experiment.OriginalContentKey)
            {
                experiment.OriginalClickTrackingSelector = selector;
            }
            else if (contentKey == experiment.Variant1ContentKey)
            {
                experiment.Variant1ClickTrackingSelector = selector;
            }
            else if (contentKey == experiment.Variant2ContentKey)
            {
                experiment.Variant2ClickTrackingSelector = selector;
            }
            else if (contentKey == experiment.Variant3ContentKey)
            {
                experiment.Variant3ClickTrackingSelector = selector;
            }
            else
            {
                throw new ArgumentException($"The contentKey {contentKey} was not found on the experiment {experimentId}");
            }

            this.UnitOfWork.Save();

            return new EmptyResult();
        }

        // The isLast flag is passed through to the confirmation view unchanged.
        public ActionResult ClickTargetConfirm(bool isLast = false)
        {
            return this.PartialView(new ClickTargetConfirmModel { IsLast = isLast });
        }

        // Every Json call in this controller comes here: the base JsonResult helper is used with a
        // DefaultContractResolver, so anonymous property names such as isSuccess are serialized
        // exactly as written. AllowGet is the default, and every caller also passes it.
        private JsonResult Json(object data, JsonRequestBehavior behavior = JsonRequestBehavior.AllowGet)
        {
            return this.JsonResult(data, behavior, new JsonSerializerSettings
            {
                ContractResolver = new DefaultContractResolver()
            });
        }
    }
}
