/*
 * Refreshes dynamic categories as a job post-processing step. Execute loads every non-archived
 * category that is dynamic and has a rule manager, then runs the rules engine on each category one
 * at a time. It logs the number found and the total elapsed time. JobLogger must be set before
 * Execute is called, because every branch logs through it. The dataset and cancellation token
 * arguments are not read, and Cancel has an empty body.
 */
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.RulesEngine;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    [DependencyName("RefreshDynamicCategories")]
    public class JobPostprocessorRefreshDynamicCategories : IJobPostprocessor
    {
        protected readonly IDynamicCategoryRulesEngine DynamicCategoryRulesEngine;
        protected readonly ISearchIndexBuilder SearchIndexBuilder;
        protected readonly IUnitOfWork UnitOfWork;

        public JobPostprocessorRefreshDynamicCategories(IUnitOfWorkFactory unitOfWorkFactory, IDynamicCategoryRulesEngine dynamicCategoryRulesEngine, ISearchIndexBuilder searchIndexer)
        {
            // The unit of work is obtained once at construction and reused by every later Execute
            // call on this instance.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.DynamicCategoryRulesEngine = dynamicCategoryRulesEngine;
            this.SearchIndexBuilder = searchIndexer;
        }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            Stopwatch timer = new Stopwatch();
            timer.Start();

            this.JobLogger.Info(Resources.LoggingMessages.StartingCategoryRefresh);
            // ToList runs the query once, so the count that gets logged and the loop both work
            // from the same snapshot of categories.
            var categories = this.UnitOfWork.GetRepository<Category>().GetTable().Archived(false)
                .Where(o => o.IsDynamic && o.RuleManager != null).ToList();
            // With no matching categories, only the notice is logged, and control goes straight to
            // the timing message.
            if (!categories.Any())
            {
                this.JobLogger.Info(Resources.LoggingMessages.NoCategoriesToRefresh);
            }
            else
            {
                this.JobLogger.Info(Resources.LoggingMessages.StartingRefreshCategories.FormatWith(categories.Count));
                // Categories are refreshed one after another on this thread, so an exception from
                // the rules engine stops the remaining refreshes and skips the finish log.
                foreach (var category in categories)
                {
                    this.DynamicCategoryRulesEngine.Execute(category);
                }
            }

            timer.Stop();
            this.JobLogger.Info(Resources.LoggingMessages.FinishedRefreshCategories.FormatWith(timer.Elapsed));
        }

        public void Cancel()
        {
        }
    }
}
