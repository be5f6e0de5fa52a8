/*
 * Copies a configuration page with its options. Copy takes the base copy and appends a copy suffix
 * to PageTitle that no other page in the same configuration has used. It gives the copy the next
 * PageNumber, inserts it and saves. Each option is then copied through the option copy service
 * from the factory and moved onto the new page before a final save. Title numbering uses the same
 * regex scan as option names.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Services.CopyServices
{
    public class ConfigurationPageCopyService : EntityBaseCopyService<ConfigurationPage>
    {
        protected readonly ICopyServiceFactory CopyServiceFactory;
        protected readonly IUnitOfWork UnitOfWork;

        public ConfigurationPageCopyService(IUnitOfWorkFactory unitOfWorkFactory, ICopyServiceFactory copyServiceFactory)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.CopyServiceFactory = copyServiceFactory;
        }

        public override ConfigurationPage Copy(ConfigurationPage configurationPage)
        {
            var newConfigurationPage = base.Copy(configurationPage);

            var newNumber = this.GetNextCopyNumber(newConfigurationPage.ConfigurationId, newConfigurationPage.PageTitle);
            // If "Intro Copy" is already stored, the count starts at 1 and the regex does not
            // match, so the number is 2 and "Intro" becomes "Intro Copy(2)".
            newConfigurationPage.PageTitle += newNumber > 1 ? $" Copy({newNumber})" : " Copy";
            newConfigurationPage.PageNumber = this.GetNextPageNumber(newConfigurationPage.ConfigurationId);
            newConfigurationPage.Configuration = this.UnitOfWork.GetRepository<Configuration>().Get(newConfigurationPage.ConfigurationId);

            this.UnitOfWork.GetRepository<ConfigurationPage>().Insert(newConfigurationPage);

            // The page is saved before its options are copied, so they can be linked to its Id.
            this.UnitOfWork.Save();

            var copyService = this.CopyServiceFactory.GetCopyService<ConfigurationOption>();
            var options = configurationPage.ConfigurationOptions.ToList();
            foreach (var configurationOption in options)
            {
                var newConfigurationOption = copyService.Copy(configurationOption);

                newConfigurationOption.Sequence = configurationOption.Sequence;
                // The option copy service gave the copy a suffixed name and a sequence computed
                // for the page it was copied from. Options on a copied page keep the source name
                // and order instead.
                newConfigurationOption.Name = configurationOption.Name;
                newConfigurationOption.ConfigurationPageId = newConfigurationPage.Id;
                newConfigurationOption.ConfigurationPage = newConfigurationPage;
            }

            this.UnitOfWork.Save();

            return newConfigurationPage;
        }

        private int GetNextCopyNumber(System.Guid configurationId, string configurationPagePageTitle)
        {
            var records = this.UnitOfWork.GetRepository<ConfigurationPage>().GetTable().Where(o => o.ConfigurationId == configurationId).Where(o => o.PageTitle.StartsWith(configurationPagePageTitle + " Copy")).Select(o => new { o.PageTitle });
            var postFixRegex = new Regex(@"Copy\s*\((\d+)\)$", RegexOptions.IgnoreCase);
            // An unnumbered "Intro Copy" counts as 1 here, so the next copy gets 2.
            var number = records.Any() ? 1 : 0;

            foreach (var record in records)
            {
                number = this.GetMaxNumber(postFixRegex, record.PageTitle, number);
            }

            return number + 1;
        }

        private int GetMaxNumber(Regex regex, string input, int maxNumber)
        {
            Match match = regex.Match(input);

            if (match.Success)
            {
                // Group 1 holds only digits, but a run of digits too large for int makes
                // Convert.ToInt32 throw.
                var capturedNumber = Convert.ToInt32(match.Groups[1].Value);
                maxNumber = capturedNumber > maxNumber ? capturedNumber : maxNumber;
            }

            return maxNumber;
        }

        private int GetNextPageNumber(System.Guid configurationId)
        {
            // Takes the highest PageNumber in the configuration plus one: pages 1, 2 and 4 give 5.
            // An empty configuration gives 1.
            var record = this.UnitOfWork.GetRepository<ConfigurationPage>().GetTable().Where(o => o.ConfigurationId == configurationId).OrderByDescending(o => o.PageNumber).Select(o => new { o.PageNumber }).FirstOrDefault();
            if (record == null)
            {
                return 1;
            }

            return record.PageNumber + 1;
        }
    }
}
