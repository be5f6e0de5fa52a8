/*
 * Runs the search-index rebuild: it refuses to start while another run of the same job definition
 * is open, then optionally regenerates restriction groups, dynamic categories and product badges,
 * and finally calls SearchIndexBuilder.Build. Each optional step is switched on by a job parameter
 * parsed with bool.TryParse, so a missing or unreadable value turns that step off. Unless
 * PartialRebuild is true, the CategoryPersonaExtended table is also emptied and refilled so that
 * each persona maps to its categories and all of their descendants. That refill writes rows
 * through one raw SQL command and tracks visited categories per persona in processedCategories.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using Jalnotec.Common.Providers;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Interfaces.Plugins.RulesEngine;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.Resources;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    [DependencyName("RebuildSearchIndex")]
    public class JobPostprocessorRebuildSearchIndex : IJobPostprocessor
    {
        protected readonly ISearchIndexBuilder SearchIndexBuilder;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IRestrictionGroupRulesEngine RestrictionGroupRulesEngine;
        protected readonly IDynamicCategoryRulesEngine DynamicCategoryRulesEngine;
        protected readonly IProductBadgeRulesEngine ProductBadgeRulesEngine;
        private readonly IConnectionStringProvider _connectionStringProvider;
        /// <summary>
        /// Points at the visited set of the persona currently being expanded;
        /// CreateCategoryPersonaExtendeds reads and adds to it, so it must be assigned before each
        /// top-level call.
        /// </summary>
        private HashSet<Guid> processedCategories;

        public JobPostprocessorRebuildSearchIndex(ISearchIndexBuilder searchIndexBuilder, IUnitOfWorkFactory unitOfWorkFactory, IRestrictionGroupRulesEngine restrictionGroupRulesEngine, IDynamicCategoryRulesEngine dynamicCategoryRulesEngine, IProductBadgeRulesEngine productBadgeRulesEngine, IConnectionStringProvider connectionStringProvider)
        {
            this._connectionStringProvider = connectionStringProvider;
            this.RestrictionGroupRulesEngine = restrictionGroupRulesEngine;
            this.SearchIndexBuilder = searchIndexBuilder;
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.DynamicCategoryRulesEngine = dynamicCategoryRulesEngine;
            this.ProductBadgeRulesEngine = productBadgeRulesEngine;
        }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            JobLogger?.Info($"JobPostprocessorRebuildSearchIndex Execute {Assembly.GetExecutingAssembly().GetName().Version} on {Environment.MachineName}");
            // SingleOrDefault yields null when no IndexType parameter exists and throws if two
            // parameters share the name, compared without regard to case.
            var indexType = IntegrationJob.IntegrationJobParameters.SingleOrDefault(o => o.JobDefinitionParameter.Name.EqualsIgnoreCase("IndexType"))?.Value;
            // A missing or non-boolean PartialRebuild value leaves partialRebuildEnabled false,
            // which gives a full rebuild.
            bool.TryParse(IntegrationJob.IntegrationJobParameters.SingleOrDefault(o => o.JobDefinitionParameter.Name.EqualsIgnoreCase("PartialRebuild"))?.Value, out bool partialRebuildEnabled);
            try
            {
                using (var unitOfWork = new DisposableUnitOfWork(UnitOfWorkFactory))
                {
                    // The check runs first, so a concurrent run fails before any rules engine or
                    // table is touched.
                    ThrowIfIndexingInProgress(unitOfWork);

                    RebuildRestrictionGroup();
                    RebuildDynamicCategories(unitOfWork);
                    RebuildProductBadges();
                    // A partial rebuild keeps the existing CategoryPersonaExtended rows; a full
                    // one rebuilds them and saves before the index is built.
                    if (!partialRebuildEnabled)
                    {
                        RebuildCategoryPersonaExtendedTable(unitOfWork);
                        unitOfWork.Save();
                    }

                    SearchIndexBuilder.Build(indexType, partialRebuildEnabled, JobLogger.Info, JobLogger.Warning);
                    // Cancellation is checked only after Build returns, so a request made during
                    // the build surfaces here as OperationCanceledException.
                    cancellationToken.ThrowIfCancellationRequested();
                }
            }
            catch
            {
                // If cancellation was requested, the failure is replaced by
                // OperationCanceledException; otherwise the original exception is rethrown
                // unchanged.
                cancellationToken.ThrowIfCancellationRequested();
                throw;
            }
        }

        public virtual void Cancel()
        {
        }

        public virtual void ThrowIfIndexingInProgress(IUnitOfWork unitOfWork)
        {
            var jobDefinitionId = IntegrationJob.JobDefinition.Id;
            // Another job counts as running when it has the same definition, has started by now,
            // has no end time and is not this job; any job left without an end time therefore
            // blocks later runs.
            if (unitOfWork.GetRepository<IntegrationJob>().GetTable().Any(o => o.JobDefinitionId == jobDefinitionId && o.StartDateTime <= DateTimeProvider.Current.Now && o.EndDateTime == null && o.Id != IntegrationJob.Id))
            {
                JobLogger.Fatal("Aborted because another search indexing job is running.");
                throw new InvalidOperationException();
            }
        }

        protected virtual void RebuildRestrictionGroup()
        {
            // Only a value that bool.TryParse reads as true enables this step; a null, empty or
            // other value leaves it off.
            bool.TryParse(IntegrationJob.IntegrationJobParameters.SingleOrDefault(o => o.JobDefinitionParameter.Name.EqualsIgnoreCase("RebuildRestrictionGroups"))?.Value, out bool isIndexRestrictionGroups);

            if (isIndexRestrictionGroups)
            {
                JobLogger?.Info("Rebuild restriction groups started");
                this.RestrictionGroupRulesEngine.Generate();
                JobLogger?.Info("Rebuild restriction groups finished");
            }
        }

        protected virtual void RebuildDynamicCategories(IUnitOfWork unitOfWork)
        {
            bool.TryParse(IntegrationJob.IntegrationJobParameters.SingleOrDefault(o => o.JobDefinitionParameter.Name.EqualsIgnoreCase("RebuildDynamicCategories"))?.Value, out bool isIndexDynamicCategories);
            if (isIndexDynamicCategories)
            {
                var stopWatch = new Stopwatch();
                stopWatch.Start();
                JobLogger?.Info(LoggingMessages.StartingCategoryRefresh);

                // Only non-archived dynamic categories that have a rule manager are refreshed, and
                // their rule clauses are loaded eagerly in the same query.
                var categoryList = unitOfWork.GetRepository<Category>().GetTable()
                                             .Include(o => o.RuleManager)
                                             .ThenInclude(o => o.RuleClauses)
                                             .Archived(false)
                                             .Where(o => o.IsDynamic && o.RuleManager != null)
                                             .ToList();
                if (!categoryList.Any())
                {
                    JobLogger?.Info(LoggingMessages.NoCategoriesToRefresh);
                }
                else
                {
                    JobLogger?.Info(string.Format(LoggingMessages.StartingRefreshCategories, categoryList.Count));
                    foreach (var category in categoryList)
                    {
                        this.DynamicCategoryRulesEngine.Execute(category);
                    }
                }

                // The elapsed time is logged even when no category needed refreshing.
                stopWatch.Stop();
                JobLogger?.Info(LoggingMessages.FinishedRefreshCategories.FormatWith(stopWatch.Elapsed));
            }
        }

        protected virtual void RebuildCategoryPersonaExtendedTable(IUnitOfWork unitOfWork)
        {
            JobLogger?.Info("Rebuild CategoryPersonaExtended table started");
            // truncate table first
            unitOfWork.GetRepository<CategoryPersonaExtended>().BatchDelete(o => true, 1000, 90);
            unitOfWork.Save();

            var count = 0;
            // Only non-archived categories with at least one persona act as roots; their
            // descendants are found by ParentId alone, whatever personas those descendants have.
            var categories = unitOfWork.GetRepository<Category>()
                .GetTableAsNoTracking()
                .Include(o => o.Personas)
                .Archived(false)
                .Where(o => o.Personas.Any());

            // Rows are inserted through one raw SQL command outside the unit of work, so they do
            // not go through its Save; the connection is of the commerce database's provider.
            using (var connection = DbConnectionFactory.Create(_connectionStringProvider.ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "INSERT INTO CategoryPersonaExtended (CategoryId, PersonaId) VALUES (@CategoryId, @PersonaId)";
                    // The sets are reset on every rebuild; each persona has its own set, shared
                    // across all categories of one run.
                    this.processedCategories = new HashSet<Guid>();
                    var processedCategoriesByPersona = new Dictionary<Guid, HashSet<Guid>>();
                    foreach (var category in categories)
                    {
                        foreach (var persona in category.Personas)
                        {
                            // The first time a persona is seen, a set is created for it; later
                            // categories with that persona reuse that set.
                            if (!processedCategoriesByPersona.TryGetValue(persona.Id, out var personaProcessedCategories))
                            {
                                personaProcessedCategories = new HashSet<Guid>();
                                processedCategoriesByPersona[persona.Id] = personaProcessedCategories;
                            }

                            // Example: persona P is on category A, whose child is B, and is also
                            // directly on B. Expanding A inserts A/P and B/P, so when B comes up
                            // for P it is already in the set and is skipped.
                            this.processedCategories = personaProcessedCategories;
                            this.CreateCategoryPersonaExtendeds(command, category.Id, persona.Id, ref count, unitOfWork);
                        }
                    }
                }
            }

            JobLogger?.Info("Rebuild CategoryPersonaExtended table finished");
        }

        protected virtual void CreateCategoryPersonaExtendeds(DbCommand sqlCommand, Guid categoryId, Guid personaId, ref int count, IUnitOfWork unitOfWork)
        {
            // if we've already processed this category, don't do it again
            if (!this.processedCategories.Add(categoryId))
            {
                // Returning here also skips this category's subtree, because the subtree was
                // walked when the category was first added for this persona.
                return;
            }

            // The same command is reused for every row, so the previous row's parameters must be
            // cleared before the new ones are added.
            sqlCommand.Parameters.Clear();
            DbConnectionFactory.AddParameter(sqlCommand, "@CategoryId", categoryId);
            DbConnectionFactory.AddParameter(sqlCommand, "@PersonaId", personaId);
            sqlCommand.ExecuteNonQuery();
            count++;

            // count is shared by ref across the whole rebuild, so this logs once per 1000 inserted
            // rows in total, for example at the 1000th and the 2000th.
            if (count % 1000 == 0)
            {
                JobLogger?.Debug($"Processed {count} top level Category Personas");
            }

            // Child ids come from a fresh untracked query for each category, so the tree is walked
            // depth-first with one query per visited category.
            var childCategoryIds = unitOfWork.GetRepository<Category>()
                .GetTableAsNoTracking()
                .Where(o => o.ParentId == categoryId)
                .Select(o => o.Id);

            foreach (var childCategoryId in childCategoryIds)
            {
                // if we haven't processed this category yet, do it now
                if (!this.processedCategories.Contains(childCategoryId))
                {
                    // A category is added to the set before its children are read, so a ParentId
                    // cycle ends here instead of recursing forever.
                    this.CreateCategoryPersonaExtendeds(sqlCommand, childCategoryId, personaId, ref count, unitOfWork);
                }
            }
        }

        protected virtual void RebuildProductBadges()
        {
            var isSet = bool.TryParse(this.IntegrationJob.IntegrationJobParameters
                .SingleOrDefault(o => o.JobDefinitionParameter.Name.EqualsIgnoreCase("RebuildProductBadges"))?.Value,
                out bool rebuildProductBadges);

            // isSet is false when the parameter is missing or is not a boolean, and in that case
            // the badge refresh is skipped.
            if (isSet && rebuildProductBadges)
            {
                JobLogger?.Info("Rebuild product badges started");
                this.ProductBadgeRulesEngine.RefreshAll();
                JobLogger?.Info("Rebuild product badges finished");
            }
        }
    }
}
