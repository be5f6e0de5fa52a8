/*
 * For every language, inserts TranslationDictionary rows with an empty translation for each
 * keyword that has no row yet for that language and source. Keywords come from attribute, payment
 * method, style trait and unit-of-measure data, from generated system labels, from
 * default-language labels and from four fixed setting keys. Execute turns off change tracking and
 * validation on the shared unit of work and passes each keyword set to AddMissingTranslations.
 * That method finds the missing keywords and inserts them through CreateTranslation, saving in
 * batches. Execute then restores the previous provider configuration and logs how many rows were
 * inserted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Jalnotec.Admin.AdminActions;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Integration.WebService.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    [DependencyName("GenerateTranslationDictionaryRecords")]
    public class JobPostprocessorGenerateTranslationDictionaryRecords : IJobPostprocessor, ITransientLifetime, IDependency, IExtension
    {
        protected readonly ITranslationDictionarySystemLabelGenerator TranslationDictionarySystemLabelGenerator;
        protected readonly IUnitOfWork UnitOfWork;
        /// <summary>
        /// Running total of inserted rows. Execute resets it to zero, CreateTranslation adds one
        /// per insert, and Execute logs it at the end.
        /// </summary>
        protected int Count;

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public JobPostprocessorGenerateTranslationDictionaryRecords(
          IUnitOfWorkFactory unitOfWorkFactory,
          ITranslationDictionarySystemLabelGenerator translationDictionarySystemLabelGenerator)
        {
            this.TranslationDictionarySystemLabelGenerator = translationDictionarySystemLabelGenerator;
            // A single unit of work is taken here and used by every method, so all reads, inserts
            // and saves go through the same data provider.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            IRepository<TranslationDictionary> repository = this.UnitOfWork.GetRepository<TranslationDictionary>();
            this.Count = 0;
            IDataProviderConfiguration configuration = this.UnitOfWork.DataProvider.GetConfiguration();
            // Copies the current configuration with change tracking and validation turned off for
            // the bulk inserts. The original object stays in configuration so it can be put back
            // after the loop.
            Jalnotec.Data.DataProviderConfiguration providerConfiguration = new Jalnotec.Data.DataProviderConfiguration(configuration);
            providerConfiguration.ChangeTrackingEnabled = false;
            providerConfiguration.ValidationEnabled = false;
            this.UnitOfWork.DataProvider.SetConfiguration(providerConfiguration);
            LanguageDto languageDto = this.GetSystemDefaultLanguage();
            List<string> defaultSystemLabels = this.TranslationDictionarySystemLabelGenerator.GenerateDefaultSystemLabels().ToList();
            // Keywords already stored under the "Label" source for the system default language,
            // read once before the per-language loop.
            List<string> defaultLanguageLabels = this.GetLabelsForSystemDefaultLanguage();
            foreach (Language language in this.UnitOfWork.GetRepository<Language>().GetTable().ToList())
            {
                this.AddMissingTranslations(repository, this.UnitOfWork.GetRepository<AttributeType>().GetTable().Select(o => o.Name), language.Id, "Attribute");
                this.AddMissingTranslations(repository, this.UnitOfWork.GetRepository<AttributeValue>().GetTable().Select(o => o.Value), language.Id, "AttributeValue");
                this.AddMissingTranslations(repository, this.UnitOfWork.GetRepository<PaymentMethod>().GetTable().Select(o => o.Description), language.Id, "PaymentMethod");
                this.AddMissingTranslations(repository, this.UnitOfWork.GetRepository<StyleTrait>().GetTable().Select(o => o.Name), language.Id, "StyleTrait");
                this.AddMissingTranslations(repository, this.UnitOfWork.GetRepository<StyleTraitValue>().GetTable().Select(o => o.Value), language.Id, "StyleTraitValue");
                // Unit-of-measure keywords combine Product.UnitOfMeasure with
                // ProductUnitOfMeasure.UnitOfMeasure and Description, de-duplicated, so a code
                // used in two places yields one keyword.
                IQueryable<string> entityValues = this.UnitOfWork.GetRepository<Product>().GetTable().Select(p => p.UnitOfMeasure).Distinct().Concat(this.UnitOfWork.GetRepository<ProductUnitOfMeasure>().GetTable().Select(p => p.UnitOfMeasure).Distinct()).Concat(this.UnitOfWork.GetRepository<ProductUnitOfMeasure>().GetTable().Select(p => p.Description).Distinct()).Distinct();
                this.AddMissingTranslations(repository, entityValues, language.Id, "UnitOfMeasure");
                // The default language, or any language when no default exists, gets only the
                // generated labels. Other languages also receive the default language's labels,
                // merged case-insensitively, so "Cart" and "cart" count once.
                IEnumerable<string> labels = languageDto == null || !(languageDto.Id != language.Id) ? defaultSystemLabels.AsEnumerable() : defaultSystemLabels.Union(defaultLanguageLabels, StringComparer.InvariantCultureIgnoreCase);
                this.AddMissingTranslations(repository, labels.AsQueryable(), language.Id, "Label");
                this.AddMissingTranslations(repository, new string[4]
                {
          "Catalog_UrlRoot",
          "Product_UrlRoot",
          "Brand_UrlRoot",
          "Product_SearchPath"
                }.AsQueryable(), language.Id, "Setting");
            }
            this.UnitOfWork.DataProvider.SetConfiguration(configuration);
            this.JobLogger.Info(string.Format("Job finished: {0} TranslationDictionary records created", this.Count));
        }

        public void Cancel()
        {
        }

        protected void AddMissingTranslations(
          IRepository<TranslationDictionary> translationDictionaryRepository,
          IQueryable<string> entityValues,
          System.Guid languageId,
          string source)
        {
            IQueryable<TranslationDictionary> translationDictionaries = this.UnitOfWork.GetRepository<TranslationDictionary>().GetTable();
            // Left outer join: each value is paired with its matching rows for this keyword,
            // source and language, or with null when none exists. Only the unmatched values are
            // kept, de-duplicated and materialized, then split into groups of 1000. For example,
            // 2500 missing values give batches of 1000, 1000 and 500.
            IEnumerable<IEnumerable<string>> sources = entityValues.SelectMany(e => translationDictionaries.Where(o => o.Keyword == e && o.Source == source && o.LanguageId == languageId).DefaultIfEmpty(), (e, td) => new
            {
                e = e,
                td = td
            }).Where(pair => pair.td == null).Select(pair => pair.e).Distinct().ToList().Batch(1000);
            foreach (IEnumerable<string> values in sources)
            {
                values.Each(o => this.CreateTranslation(translationDictionaryRepository, languageId, source, o));
                // Saving after each batch limits how many pending inserts the unit of work holds
                // at once. With 2500 values, three saves happen.
                this.UnitOfWork.Save();
            }
        }

        protected void CreateTranslation(
          IRepository<TranslationDictionary> translationDictionaryRepository,
          System.Guid languageId,
          string source,
          string keyword)
        {
            TranslationDictionary entity = new TranslationDictionary()
            {
                Source = source,
                Keyword = keyword,
                LanguageId = new System.Guid?(languageId),
                Translation = string.Empty
            };
            translationDictionaryRepository.Insert(entity);
            ++this.Count;
        }

        private LanguageDto GetSystemDefaultLanguage() => this.UnitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedDefault();

        private List<string> GetLabelsForSystemDefaultLanguage()
        {
            LanguageDto systemDefaultLanguage = this.GetSystemDefaultLanguage();
            return systemDefaultLanguage == null || systemDefaultLanguage.LanguageCode.IsBlank() ? Enumerable.Empty<string>().ToList() : this.UnitOfWork.GetRepository<TranslationDictionary>().GetTableAsNoTracking().Where(translation => translation.LanguageId == systemDefaultLanguage.Id && translation.Source == "Label").Select(translation => translation.Keyword.Trim()).ToList();
        }
    }
}
