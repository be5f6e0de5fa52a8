/*
 * Copies one condition of a configuration option and stores the copy at once. Copy takes the
 * result of the base copy and gives it the next free Sequence within the option it points to. It
 * then attaches that option from the repository, inserts the copy and saves.
 */
using System.Linq;

using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.Services.CopyServices
{
    public class ConfigurationOptionConditionCopyService : EntityBaseCopyService<ConfigurationOptionCondition>
    {
        protected readonly ICopyServiceFactory CopyServiceFactory;
        protected readonly IUnitOfWork UnitOfWork;

        public ConfigurationOptionConditionCopyService(IUnitOfWorkFactory unitOfWorkFactory, ICopyServiceFactory copyServiceFactory)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.CopyServiceFactory = copyServiceFactory;
        }

        public override ConfigurationOptionCondition Copy(ConfigurationOptionCondition configurationOptionCondition)
        {
            var newConfigurationOptionCondition = base.Copy(configurationOptionCondition);

            // The sequence is chosen from the option id the copy carries at this point, so a
            // caller that later moves the copy to another option has to set Sequence again, as the
            // option copy service does.
            newConfigurationOptionCondition.Sequence = this.GetNextSequence(newConfigurationOptionCondition.ConfigurationOptionId);
            newConfigurationOptionCondition.ConfigurationOption = this.UnitOfWork.GetRepository<ConfigurationOption>().Get(newConfigurationOptionCondition.ConfigurationOptionId);

            this.UnitOfWork.GetRepository<ConfigurationOptionCondition>().Insert(newConfigurationOptionCondition);

            this.UnitOfWork.Save();

            return newConfigurationOptionCondition;
        }

        private int GetNextSequence(System.Guid configurationOptionId)
        {
            // Reads the highest stored Sequence for the option: sequences 1, 2 and 5 give 6. With
            // no conditions the record is null and 1 is returned.
            var record = this.UnitOfWork.GetRepository<ConfigurationOptionCondition>().GetTable().Where(o => o.ConfigurationOptionId == configurationOptionId).OrderByDescending(o => o.Sequence).Select(o => new { o.Sequence }).FirstOrDefault();
            if (record == null)
            {
                return 1;
            }

            return record.Sequence + 1;
        }
    }
}
