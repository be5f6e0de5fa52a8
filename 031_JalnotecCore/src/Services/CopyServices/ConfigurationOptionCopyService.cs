/*
 * Copies a configuration option together with its conditions. Copy takes the base copy and appends
 * a copy suffix to its Name that no other option on the same page has used. It places the copy
 * after the page's last Sequence, inserts it and saves. Each condition is then copied through the
 * condition copy service from the factory and pointed at the new option before a second save.
 * GetNextCopyNumber scans the stored names, and GetMaxNumber keeps the largest parenthesised
 * number it finds.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Services.CopyServices
{
    public class ConfigurationOptionCopyService : EntityBaseCopyService<ConfigurationOption>
    {
        protected readonly ICopyServiceFactory CopyServiceFactory;
        protected readonly IUnitOfWork UnitOfWork;

        public ConfigurationOptionCopyService(IUnitOfWorkFactory unitOfWorkFactory, ICopyServiceFactory copyServiceFactory)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.CopyServiceFactory = copyServiceFactory;
        }

        public override ConfigurationOption Copy(ConfigurationOption configurationOption)
        {
            var newConfigurationOption = base.Copy(configurationOption);

            var newNumber = this.GetNextCopyNumber(newConfigurationOption.ConfigurationPageId, newConfigurationOption.Name);
            // A number of 1 yields a plain " Copy", and 2 or more yields " Copy(n)". So "Size"
            // becomes "Size Copy" first, then "Size Copy(2)".
            newConfigurationOption.Name += newNumber > 1 ? $" Copy({newNumber})" : " Copy";
            newConfigurationOption.Sequence = this.GetNextSequence(newConfigurationOption.ConfigurationPageId);
            newConfigurationOption.ConfigurationPage = this.UnitOfWork.GetRepository<ConfigurationPage>().Get(newConfigurationOption.ConfigurationPageId);

            this.UnitOfWork.GetRepository<ConfigurationOption>().Insert(newConfigurationOption);

            // Saving here stores the new option before its conditions are copied and linked to its
            // Id.
            this.UnitOfWork.Save();

            var copyService = this.CopyServiceFactory.GetCopyService<ConfigurationOptionCondition>();
            // The conditions come from the source option and are put into a list before the loop,
            // which inserts new rows as it goes.
            var conditions = configurationOption.ConfigurationOptionConditions.ToList();
            foreach (var configurationOptionCondition in conditions)
            {
                var newConfigurationOptionCondition = copyService.Copy(configurationOptionCondition);

                // The condition copy was numbered against the option it was copied from. Here its
                // source sequence is restored and it is moved to the new option.
                newConfigurationOptionCondition.Sequence = configurationOptionCondition.Sequence;
                newConfigurationOptionCondition.ConfigurationOptionId = newConfigurationOption.Id;
                newConfigurationOptionCondition.ConfigurationOption = newConfigurationOption;
            }

            this.UnitOfWork.Save();

            return newConfigurationOption;
        }

        private int GetNextCopyNumber(System.Guid configurationPageId, string configurationOptionName)
        {
            // Only names on the same page that begin with the source name plus " Copy" count. The
            // source name is still unsuffixed at this point.
            var records = this.UnitOfWork.GetRepository<ConfigurationOption>().GetTable().Where(o => o.ConfigurationPageId == configurationPageId).Where(o => o.Name.StartsWith(configurationOptionName + " Copy")).Select(o => new { o.Name });
            var postFixRegex = new Regex(@"Copy\s*\((\d+)\)$", RegexOptions.IgnoreCase);
            // Starting at 1 when any match exists makes an unnumbered "Size Copy" count as copy 1.
            // For example, "Size Copy" and "Size Copy(3)" give 3, so 4 is returned. No match gives
            // 0, so 1 is returned.
            var number = records.Any() ? 1 : 0;

            foreach (var record in records)
            {
                number = this.GetMaxNumber(postFixRegex, record.Name, number);
            }

            return number + 1;
        }

        private int GetMaxNumber(Regex regex, string input, int maxNumber)
        {
            Match match = regex.Match(input);

            // Only a successful match, such as "Copy(3)", reaches the conversion.
            if (match.Success)
            {
                // Group 1 holds only digits, but a run of digits too large for int makes
                // Convert.ToInt32 throw.
                var capturedNumber = Convert.ToInt32(match.Groups[1].Value);
                maxNumber = capturedNumber > maxNumber ? capturedNumber : maxNumber;
            }

            return maxNumber;
        }

        private int GetNextSequence(System.Guid configurationPageId)
        {
            // Takes the highest Sequence on the page plus one, or 1 when the page has no options.
            var record = this.UnitOfWork.GetRepository<ConfigurationOption>().GetTable().Where(o => o.ConfigurationPageId == configurationPageId).OrderByDescending(o => o.Sequence).Select(o => new { o.Sequence }).FirstOrDefault();
            if (record == null)
            {
                return 1;
            }

            return record.Sequence + 1;
        }
    }
}
