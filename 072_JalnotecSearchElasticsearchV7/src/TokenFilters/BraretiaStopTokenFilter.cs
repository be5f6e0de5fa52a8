/*
 * Builds the braretiaStop token filter. The stop-word list comes from the general search settings'
 * StopwordMode. None and EnglishDefault map to the predefined Elasticsearch lists, and
 * SpecificStopwords reads stop-word rows from the database for the current site language. Before
 * choosing, each Create call checks whether an English language exists without any applicable
 * stop-word rows, and if so inserts a fixed English list and saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Nest;

namespace Jalnotec.Search.ElasticsearchV7.TokenFilters
{
	[DependencyName("BraretiaStopTokenFilter")]
	public sealed class BraretiaStopTokenFilter : ICustomTokenFilterCreator
	{
		private readonly IUnitOfWorkFactory _unitOfWorkFactory;
		private readonly SearchGeneralSettings _searchGeneralSettings;

		public BraretiaStopTokenFilter(IUnitOfWorkFactory unitOfWorkFactory, SearchGeneralSettings searchGeneralSettings)
		{
			_unitOfWorkFactory = unitOfWorkFactory;
			_searchGeneralSettings = searchGeneralSettings;
		}

		public string Name => "braretiaStop";

		public ITokenFilter Create()
		{
			var unitOfWork = _unitOfWorkFactory.GetUnitOfWork();

			// The seeding check runs on every call, even when the mode is None or EnglishDefault,
			// because it comes before the switch.
			AddDefaultEnglishStopwordsIfRequired(unitOfWork);

			// A mode matching none of the cases below leaves this empty list in place.
			var stopWords = new StopWords(new List<string>());

			switch (_searchGeneralSettings.StopwordMode)
			{
				case StopwordModeType.None:
					// "_none_" and "_english_" are Elasticsearch's predefined stop-word list
					// names, not literal words.
					stopWords = new List<string> { "_none_" };
					break;
				case StopwordModeType.EnglishDefault:
					stopWords = new List<string> { "_english_" };
					break;
				case StopwordModeType.SpecificStopwords:
					// ToList runs the query now, so rows seeded a moment earlier are included when
					// they match the site language.
					stopWords = GetStopwords(unitOfWork).ToList();
					break;
			}

			// IgnoreCase makes "The" and "the" both match the stored word "the".
			return new StopTokenFilterDescriptor().StopWords(stopWords).IgnoreCase(true);
		}

		/// <summary>
		/// Returns a deferred query that runs only when enumerated, as with Any or ToList. Rows
		/// with a null LanguageId match every language.
		/// </summary>
		private IQueryable<string> GetStopwords(IUnitOfWork unitOfWork, Language language = null)
		{
			// If the language is null, use the site language
			var languageId = language != null ? language.Id : SiteContext.Current.LanguageDto.Id;

			// Stopwords should either apply to ALL languages by having a null LanguageId, or specifically match
			// the language being indexed
			return unitOfWork.GetRepository<SearchStopword>()
				.GetTable()
				.Where(x => x.LanguageId == null || x.LanguageId == languageId)
				.Select(w => w.Word);
		}

		/// <summary>
		/// This method executes if the seed data for the stopwords table fails for whatever reason.
		/// It will fire only once and add English stopwords.
		/// </summary>
		private void AddDefaultEnglishStopwordsIfRequired(IUnitOfWork unitOfWork)
		{
			var languageRepository = unitOfWork.GetTypedRepository<ILanguageRepository>();

			// An exact "en-us" code is preferred. If none exists, the first code containing "en",
			// such as "en-gb", is used.
			var language = languageRepository.GetTable().FirstOrDefault(l => l.LanguageCode == "en-us");

			if (language == null)
			{
				// Fallback to an English locale
				language = languageRepository.GetTable().FirstOrDefault(l => l.LanguageCode.Contains("en"));
			}

			// Any applies the null-LanguageId rule too, so a single global stop-word row is enough
			// to skip seeding.
			if (language == null || GetStopwords(unitOfWork, language).Any())
			{
				return;
			}

			// 33 words are inserted, all tagged with the chosen English language's Id rather than
			// left global.
			var stopwords = new List<string>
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

			var repository = unitOfWork.GetRepository<SearchStopword>();

			foreach (var word in stopwords)
			{
				var stopword = new SearchStopword
				{
					Word = word,
					LanguageId = language.Id
				};

				repository.Insert(stopword);
			}

			// One Save commits all the inserts together after the loop.
			unitOfWork.Save();
		}
	}
}
