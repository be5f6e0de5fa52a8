/*
 * Builds the Elasticsearch stop-word filter, choosing its word list from the StopwordMode setting,
 * and matches stop words without regard to case. Before choosing, Create stores a default English
 * list in the database when an English language exists and has no stop words yet. Custom mode can
 * then read those stored words.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.TokenFilters
{
    [DependencyName("BraretiaStopTokenFilter")]
    public sealed class BraretiaStopTokenFilter : ICustomTokenFilterCreator
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private readonly SearchGeneralSettings searchGeneralSettings;

        public string Name => "braretiaStop";

        public BraretiaStopTokenFilter(
            IUnitOfWorkFactory unitOfWorkFactory,
            SearchGeneralSettings searchGeneralSettings)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.searchGeneralSettings = searchGeneralSettings;
        }

        /// <summary>
        /// The seeding step runs on every call, whatever the mode.
        /// </summary>
        public ITokenFilter Create()
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            this.AddDefaultEnglishStopwordsIfRequired(unitOfWork);

            // Starts empty, so a StopwordMode value the switch does not cover yields a filter that
            // removes no words.
            var stopWords = new StopWords(new List<string>());
            switch (this.searchGeneralSettings.StopwordMode)
            {
                case StopwordModeType.Custom:
                {
                    // Custom mode reads the stored words for the current site language plus those
                    // with no language. The _english_ and _none_ values below are Elasticsearch's
                    // predefined list names.
                    stopWords = this.GetStopwords(unitOfWork).ToList();
                    break;
                }
                case StopwordModeType.Default:
                {
                    stopWords = new List<string> { "_english_" };
                    break;
                }
                case StopwordModeType.None:
                {
                    stopWords = new List<string> { "_none_" };
                    break;
                }
            }

            return new StopTokenFilterDescriptor()
                .StopWords(stopWords)
                .IgnoreCase(true);
        }

        /// <summary>
        /// When no language is passed, the current site language from SiteContext is used. Rows
        /// with a null LanguageId apply to every language.
        /// </summary>
        private IQueryable<string> GetStopwords(IUnitOfWork unitOfWork, Jalnotec.Data.Entities.Language language = null)
        {
            var languageId = language != null ? language.Id : SiteContext.Current.LanguageDto.Id;
            return unitOfWork.GetRepository<SearchStopword>()
                .GetTable()
                .Where(x => x.LanguageId == null || x.LanguageId == languageId)
                .Select(w => w.Word);
        }

        private void AddDefaultEnglishStopwordsIfRequired(IUnitOfWork unitOfWork)
        {
            var languageRepository = unitOfWork.GetTypedRepository<ILanguageRepository>();

            // Prefers the exact code en-us, and otherwise takes the first language whose code
            // contains en.
            var language = languageRepository.GetTable().FirstOrDefault(l => l.LanguageCode == "en-us")
                ?? languageRepository.GetTable().FirstOrDefault(l => l.LanguageCode.Contains("en"));

            // Seeding is skipped when no such language exists or when GetStopwords returns any
            // word. That query also includes rows with no language, so a single such row is enough
            // to skip seeding.
            if (language == null || this.GetStopwords(unitOfWork, language).Any())
            {
                return;
            }

            // Thirty-three common English words, all inserted for the language found above.
            var defaultEnglishStopwords = new List<string>
            {
                "a",
                "an",
                "and",
                "are",
                "as",
                "at",
                "be",
                "but",
                "by",
                "for",
                "if",
                "in",
                "into",
                "is",
                "it",
                "no",
                "not",
                "of",
                "on",
                "or",
                "such",
                "that",
                "the",
                "their",
                "then",
                "there",
                "these",
                "they",
                "this",
                "to",
                "was",
                "will",
                "with",
            };

            var stopwordRepository = unitOfWork.GetRepository<SearchStopword>();
            foreach (var stopword in defaultEnglishStopwords)
            {
                var searchStopword = new SearchStopword { Word = stopword, LanguageId = language.Id };
                stopwordRepository.Insert(searchStopword);
            }

            // Saved right away, so the seeded words persist even when the mode is not Custom.
            unitOfWork.Save();
        }
    }
}
