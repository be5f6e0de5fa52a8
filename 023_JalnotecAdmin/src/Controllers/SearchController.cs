/*
 * Drives the admin search-index screen: it reports the state of the product, content and category
 * indexes and queues rebuilds. Both actions first resolve the RebuildSearchIndex job definition.
 * Status is then worked out from IntegrationJob rows for that definition whose IndexType parameter
 * equals the index or is empty, an empty value counting as a run over every index. A rebuild only
 * inserts a queued job row and saves it; this controller never runs the job itself.
 */
namespace Jalnotec.Admin.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Web.Mvc;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Controllers.Attributes;
    using Jalnotec.Admin.Models;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Logging;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Enums;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Integration;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Integration.Enums;

    [DependencyName("Admin:Search"), AdminAuthorization(AllowedRoles = "BRARETIA_Admin,BRARETIA_System,BRARETIA_Implementer")]
    public class SearchController : Controller
    {
        protected readonly IIntegrationJobSchedulingService IntegrationJobSchedulingService;
        protected readonly ISearchIndexBuilder SearchIndexBuilder;
        protected readonly IUnitOfWork UnitOfWork;

        public SearchController(
            IIntegrationJobSchedulingService integrationJobSchedulingService,
            IUnitOfWorkFactory unitOfWorkFactory,
            ISearchIndexBuilder searchIndexBuilder)
        {
            this.IntegrationJobSchedulingService = integrationJobSchedulingService;
            this.SearchIndexBuilder = searchIndexBuilder;

            // The unit of work is taken once per controller and reused by every query and by the
            // insert below.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        [ReturnIndexForNonAjaxRequests]
        public ActionResult Indexing()
        {
            return this.PartialView("Indexing");
        }

        [HttpGet]
        public ActionResult IndexStatus()
        {
            // IndexType values must equal the parameter values stored on jobs, because the queries
            // below compare them as plain strings; only product offers a partial rebuild.
            var indexes = new List<SearchIndexModel>
            {
                new SearchIndexModel { DisplayName = "Product", IndexType = "product", AllowPartialRebuild = true },
                new SearchIndexModel { DisplayName = "Content", IndexType = "content" },
                new SearchIndexModel { DisplayName = "Category", IndexType = "category" }
            };

            var jobDefinition = this.GetRebuildSearchIndexJob();

            // SingleOrDefault throws if the definition has more than one parameter named
            // IndexType.
            var partialParameter = jobDefinition.JobDefinitionParameters.SingleOrDefault(o => o.Name == nameof(RebuildIndexOptions.IndexType));
            if (partialParameter == null)
            {
                throw new Exception("Unable to find a job definition parameter of IndexType for building a search index.");
            }

            foreach (var index in indexes)
            {
                {
                    // get current
                    var oldestCurrentJob = DateTimeProvider.Current.Now.AddDays(-1);
                    // A current run started within the last 24 hours, not in the future, and has
                    // no end time; the newest such start wins. Example: an unfinished job started
                    // 23 hours ago with an empty IndexType becomes the current run of all three
                    // indexes, while one started 25 hours ago is ignored.
                    var currentJob = this.UnitOfWork.GetRepository<IntegrationJob>().GetTable()
                        .Where(o => o.JobDefinitionId == jobDefinition.Id && o.StartDateTime <= DateTimeProvider.Current.Now && o.StartDateTime > oldestCurrentJob && o.EndDateTime == null
                        && o.IntegrationJobParameters.Any(p => p.JobDefinitionParameterId == partialParameter.Id && (p.Value == index.IndexType || p.Value == string.Empty)))
                        .OrderByDescending(o => o.StartDateTime)
                        .FirstOrDefault();

                    if (currentJob != null)
                    {
                        // IsPartialRebuild is true only when the job has a PartialRebuild
                        // parameter whose value is true in any letter case; a missing parameter or
                        // a null value gives false.
                        index.CurrentRun = new SearchIndexRunModel
                        {
                            IntegrationJobId = currentJob.Id,
                            StartedAt = currentJob.StartDateTime,
                            Status = currentJob.Status,
                            IsPartialRebuild = currentJob.IntegrationJobParameters.FirstOrDefault(o => o.JobDefinitionParameter.Name.EqualsIgnoreCase("PartialRebuild"))?.Value?.ToLower() == "true"
                        };
                    }
                }

                // get last run complete
                var lastJobFinished = this.UnitOfWork.GetRepository<IntegrationJob>().GetTable()
                    .Where(o => o.JobDefinitionId == jobDefinition.Id && o.StartDateTime <= DateTimeProvider.Current.Now && o.EndDateTime != null
                    && o.IntegrationJobParameters.Any(p => p.JobDefinitionParameterId == partialParameter.Id && (p.Value == index.IndexType || p.Value == string.Empty)))
                    .OrderByDescending(o => o.StartDateTime)
                    .FirstOrDefault();

                // The newest finished job is reported whatever its status, so a failed run can be
                // the last run.
                if (lastJobFinished != null)
                {
                    index.LastRun = new SearchIndexRunModel
                    {
                        CompletedAt = lastJobFinished.EndDateTime,
                        IntegrationJobId = lastJobFinished.Id,
                        StartedAt = lastJobFinished.StartDateTime,
                        Status = lastJobFinished.Status
                    };

                    // Status is stored as the enum name, so it is compared with the name string.
                    // When the last run succeeded, LastSuccessfulRun is left unset and no search
                    // for an older success is made.
                    if (lastJobFinished.Status != IntegrationJobStatus.Success.ToString())
                    {
                        // Same filter as the last-run query plus a Success status, giving the
                        // newest finished successful run.
                        var lastJobSuccessfulCompleted = this.UnitOfWork.GetRepository<IntegrationJob>().GetTable()
                            .Where(o => o.JobDefinitionId == jobDefinition.Id && o.StartDateTime <= DateTimeProvider.Current.Now && o.EndDateTime != null
                            && o.IntegrationJobParameters.Any(p => p.JobDefinitionParameterId == partialParameter.Id && (p.Value == index.IndexType || p.Value == string.Empty)) && o.Status == IntegrationJobStatus.Success.ToString())
                            .OrderByDescending(o => o.StartDateTime)
                            .FirstOrDefault();

                        if (lastJobSuccessfulCompleted != null)
                        {
                            index.LastSuccessfulRun = new SearchIndexRunModel
                            {
                                CompletedAt = lastJobSuccessfulCompleted.EndDateTime,
                                IntegrationJobId = lastJobSuccessfulCompleted.Id,
                                StartedAt = lastJobSuccessfulCompleted.StartDateTime,
                                Status = lastJobSuccessfulCompleted.Status
                            };
                        }
                    }
                }

                // Parameters for Product Index - load default values
                if (index.IndexType == "product")
                {
                    var jobDefinitionParams = jobDefinition.JobDefinitionParameters;
                    // Only the product index gets JobParameters; the other indexes are left
                    // without them here.
                    index.JobParameters = new Dictionary<string, string>();

                    // These are the definition's default values, not those of any job; a missing
                    // parameter or a default other than true gives False. bool.ToString yields
                    // True or False, and the keys are camelCase.
                    var rebuildRestrictionGroups = jobDefinitionParams.SingleOrDefault(o => o.Name.EqualsIgnoreCase("RebuildRestrictionGroups"))?.DefaultValue?.ToLower() == "true";
                    index.JobParameters.Add("rebuildRestrictionGroups", rebuildRestrictionGroups.ToString());

                    var rebuildDynamicCategories = jobDefinitionParams.SingleOrDefault(o => o.Name.EqualsIgnoreCase("RebuildDynamicCategories"))?.DefaultValue?.ToLower() == "true";
                    index.JobParameters.Add("rebuildDynamicCategories", rebuildDynamicCategories.ToString());

                    var rebuildProductBadges = jobDefinitionParams.SingleOrDefault(o => o.Name.EqualsIgnoreCase("RebuildProductBadges"))?.DefaultValue?.ToLower() == "true";
                    index.JobParameters.Add("rebuildProductBadges", rebuildProductBadges.ToString());
                }
            }

            // See if an index exists for the search provider
            var exists = false;
            var message = string.Empty;
            try
            {
                // Only the product index is checked against the search provider. A provider error
                // comes back as Error with IndexExists false instead of failing the whole status
                // response.
                exists = this.SearchIndexBuilder.IndexExists("product");
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            return new Jalnotec.WebFramework.Mvc.JsonCamelCaseResult(new SearchIndexCollectionModel
            {
                Indexes = indexes,
                IndexExists = exists,
                Error = message
            });
        }

        /// <summary>
        /// Finds the definition by the enum's name; the DisplayAttribute name is used only in the
        /// error message. A missing definition is logged and throws InvalidOperationException,
        /// which makes both IndexStatus and RebuildIndex fail.
        /// </summary>
        protected virtual JobDefinition GetRebuildSearchIndexJob()
        {
            var standardName = JobDefinitionStandardJobName.RebuildSearchIndex.ToString();
            var displayName = JobDefinitionStandardJobName.RebuildSearchIndex.GetAttribute<DisplayAttribute>().Name;
            var jobDefinition = this.UnitOfWork.GetTypedRepository<IJobDefinitionRepository>().GetByStandardName(standardName);
            if (jobDefinition == null)
            {
                var errorMessage = "Unable to find a JobDefinition for: " + displayName;
                LogHelper.For(this).Error(errorMessage);
                throw new InvalidOperationException(errorMessage);
            }

            return jobDefinition;
        }

        [HttpPost]
        public ActionResult RebuildIndex(RebuildIndexOptions options)
        {
            var jobDefinition = this.GetRebuildSearchIndexJob();

            // The scheduling service builds the job parameters from the definition's parameters
            // and the posted options.
            var integrationJobParameters = this.IntegrationJobSchedulingService.PrepareRebuildIndexJobParameters(jobDefinition.JobDefinitionParameters, options);

            SiteContext.AllowForAdmin();
            // The job is queued to run now, standalone, and is not tied to any website.
            this.UnitOfWork.GetRepository<IntegrationJob>().Insert(new IntegrationJob
            {
                JobDefinitionId = jobDefinition.Id,
                Status = IntegrationJobStatus.Queued.ToString(),
                IntegrationJobParameters = integrationJobParameters,
                ScheduleDateTime = DateTimeProvider.Current.Now,
                RunStandalone = true,
                WebsiteId = null
            });
            // Nothing is stored until Save; the insert above alone does not persist the job.
            this.UnitOfWork.Save();

            // Returns an empty JSON result; the caller learns only that the job was queued, not
            // its id.
            return new JsonResult();
        }
    }
}
