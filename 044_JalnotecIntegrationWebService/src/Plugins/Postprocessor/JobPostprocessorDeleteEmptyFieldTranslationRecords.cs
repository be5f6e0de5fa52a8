/*
 * Deletes every translation property whose translated value is null or empty. It works in batches
 * of up to 100, saves after each batch and logs the total removed. The repository and the unit of
 * work come from one factory call at construction, so every batch runs through that same unit of
 * work.
 */
namespace Jalnotec.Integration.WebService.Plugins.Postprocessor
{
    using System.Data;
    using System.Linq;
    using System.Threading;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Interfaces;

    [DependencyName("DeleteEmptyFieldTranslationRecords")]
    public class JobPostprocessorDeleteEmptyFieldTranslationRecords : IJobPostprocessor
    {
        private readonly IUnitOfWork unitOfWork;
        private readonly IRepository<TranslationProperty> translationPropertyRepository;

        public JobPostprocessorDeleteEmptyFieldTranslationRecords(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.translationPropertyRepository = this.unitOfWork.GetRepository<TranslationProperty>();
        }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public void Cancel()
        {
        }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            var count = 0;
            var moreRecords = true;
            while (moreRecords)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                // Each pass queries from the start again, because the previous batch was already
                // deleted and saved, so no skip offset is needed.
                var records = this.translationPropertyRepository.GetTable().Where(o => o.TranslatedValue == string.Empty || o.TranslatedValue == null).Take(100).ToList();

                // A short batch means no matching rows remain. For example, 250 rows give passes
                // of 100, 100 and 50, and the loop ends after the third pass.
                if (records.Count < 100)
                {
                    moreRecords = false;
                }

                foreach (var record in records)
                {
                    this.translationPropertyRepository.Delete(record);
                    count++;
                }

                this.unitOfWork.Save();
            }

            this.JobLogger.Info($"Purged {count} translation records.");
        }
    }
}
