/*
 * Builds the stop-word token filter. In every stopword mode, it first seeds a default English
 * stopword list into the database if the chosen English language has none. It then picks the words
 * by StopwordMode: None gives Elasticsearch's "_none_", English gives the built-in "_english_"
 * list, and Custom reads stopwords from the database. Any other mode leaves the list empty. Words
 * are matched ignoring case.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch.TokenFilters
{
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.SystemSetting.Groups.Search;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    using Nest;

    /// <summary>
    /// Builds the "braretiaStop" filter according to the StopwordMode setting. Building it can also
    /// write to the database.
    /// </summary>
    [DependencyName("BraretiaStopTokenFilter")]
    public sealed class BraretiaStopTokenFilter : ICustomTokenFilterCreator
    {
        /// <summary>
        /// Supplies the unit of work that Create uses both to seed and to read stopwords.
        /// </summary>
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private readonly SearchGeneralSettings searchGeneralSettings;

        public BraretiaStopTokenFilter(IUnitOfWorkFactory unitOfWorkFactory, SearchGeneralSettings searchGeneralSettings)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.searchGeneralSettings = searchGeneralSettings;
        }

        public string Name => "braretiaStop";

        public ITokenFilter Create()
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            // Runs before the mode switch, so a Custom list on a fresh database can already
            // contain the seeded words when the site language is the seeded one.
            this.AddDefaultEnglishStopwordsIfRequired(unitOfWork);

            // Stays empty for a mode not handled below, giving a filter that removes nothing.
            var stopWords = new StopWords(new List<string>());
            switch (this.searchGeneralSettings.StopwordMode)
            {
                case StopwordModeType.None:
                    stopWords = new List<string> { "_none_" };
                    break;
                case StopwordModeType.Custom:
                    // ToList runs the query here, so the filter gets concrete words rather than a
                    // deferred query.
                    stopWords = this.GetStopwords(unitOfWork).ToList();
                    break;
                case StopwordModeType.English:
                    stopWords = new List<string> { "_english_" };
                    break;
            }

            return new StopTokenFilterDescriptor()
                .StopWords(stopWords)
                .IgnoreCase(true);
        }

        private IQueryable<string> GetStopwords(IUnitOfWork unitOfWork, Language language = null)
        {
            // With no language given, the current site's language is used.
            var languageId = language != null ? language.Id : SiteContext.Current.LanguageDto.Id;
            // Rows with a null LanguageId apply to every language, so they are always included.
            var stopwords = unitOfWork.GetRepository<SearchStopword>().GetTable().Where(x => x.LanguageId == null || x.LanguageId == languageId).Select(w => w.Word);

            return stopwords;
        }

        private void AddDefaultEnglishStopwordsIfRequired(IUnitOfWork unitOfWork)
        {
            var languageRepository = unitOfWork.GetTypedRepository<ILanguageRepository>();
            // Prefers an exact "en-us" code and otherwise takes the first language whose code
            // contains "en".
            var language = languageRepository.GetTable().FirstOrDefault(l => l.LanguageCode == "en-us") ??
                           languageRepository.GetTable().FirstOrDefault(l => l.LanguageCode.Contains("en"));
            // Seeding is skipped when no such language exists or when it already has stopwords.
            // Language-neutral rows also count, so after one successful save the list is not
            // inserted again.
            if (language == null || this.GetStopwords(unitOfWork, language).Any())
            {
                return;
            }

            var defaultEnglishStopwords = new System.Collections.Generic.List<string>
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
                "with"
            };

            var searchStopwordRepository = unitOfWork.GetRepository<SearchStopword>();
            foreach (var word in defaultEnglishStopwords)
            {
                var searchStopword = new SearchStopword
                {
                    Word = word,
                    LanguageId = language.Id
                };
                
                searchStopwordRepository.Insert(searchStopword);
            }

            // Commits the inserted stopwords so that later calls see them and skip seeding.
            unitOfWork.Save();
        }
    }
}
