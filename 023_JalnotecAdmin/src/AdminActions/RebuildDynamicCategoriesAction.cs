/*
 * Queues a background integration job that rebuilds dynamic categories rather than doing the
 * rebuild inside the admin request. The multi-key Execute finds the job definition by its standard
 * name, inserts a queued IntegrationJob scheduled for the current time and tied to the current
 * website, then saves. It returns a model that tells the admin UI to reload the data page. The
 * selected keys are not passed to the job.
 */
namespace Jalnotec.Admin.AdminActions
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Common.Providers;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.ApplicationDictionary.AdminActions;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Context.Contexts;
    using Jalnotec.Core.Enums;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Integration.Enums;

    public class RebuildDynamicCategoriesAction : BaseAdminAction<Category>
    {
        /// <summary>
        /// Taken once in the constructor and shared by the lookup and the insert, so the Save call
        /// commits the inserted job.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;

        public RebuildDynamicCategoriesAction(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public override string Name => "RebuildDynamicCategory";

        public override AdminActionReturnModel Execute(Guid key)
        {
            throw new NotImplementedException();
        }

        public override AdminActionReturnModel Execute(IEnumerable<Guid> selectedEntityKeys)
        {
            // The lookup matches on the enum member's name as a string, so the stored standard
            // name must equal that text exactly.
            var jobDefinition = this.UnitOfWork.GetTypedRepository<IJobDefinitionRepository>()
                .GetByStandardName(JobDefinitionStandardJobName.RebuildDynamicCategories.ToString());

            // A missing definition throws before anything is inserted, so no job is ever queued
            // without a definition id.
            if (jobDefinition == null)
            {
                throw new InvalidOperationException(
                    $"Unable to find a JobDefinition for '${JobDefinitionStandardJobName.RebuildDynamicCategories}'.");
            }

            // Called before SiteContext.Current is read for the job's WebsiteId below.
            SiteContext.AllowForAdmin();
            this.UnitOfWork.GetRepository<IntegrationJob>().Insert(
                new IntegrationJob()
                    {
                        JobDefinitionId = jobDefinition.Id,
                        Status = IntegrationJobStatus.Queued.ToString(),
                        ScheduleDateTime = DateTimeProvider.Current.Now,
                        RunStandalone = true,
                        WebsiteId = SiteContext.Current.WebsiteDto.Id
                    });

            // Nothing is persisted until this point; the job row only exists once Save completes.
            this.UnitOfWork.Save();

            return new AdminActionReturnModel
                       {
                           Actions = { AdminActionReturnAction.ReloadDataPage },
                           Message = "Started job for rebuilding dynamic categories."
                       };
        }
    }
}
