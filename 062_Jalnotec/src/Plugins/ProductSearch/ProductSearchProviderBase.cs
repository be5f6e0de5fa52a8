/*
 * Builds engine-neutral search queries for a product catalogue and turns raw facet hits back into
 * category, attribute and price facets. The concrete search engine is reached only through the
 * abstract builder methods at the end, such as the field, boolean, fuzzy and range queries. Those
 * builders are combined into word, synonym, category, price, website, language, customer and
 * restriction clauses. GenerateQueries ANDs these clauses into the main query and two variants
 * without the category or price clause. Static state (the cache manager, the category-to-attribute
 * map and two locks) is shared by every instance. ProductsUpdated refreshes that state after the
 * index changes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

using Microsoft.Practices.ServiceLocation;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.ProductSearch
{
	/// <summary>
	/// Abstract base that concrete providers inherit. Every virtual setting and clause builder can
	/// be overridden to change which documents a search may return.
	/// </summary>
	[DependencyExclude]
	public abstract class ProductSearchProviderBase : IProductSearchProvider
	{
		/// <summary>
		/// Static, so one lock guards index reloads across all instances and subclasses;
		/// ProductsUpdated only tries to take it and skips the reload when it is busy.
		/// </summary>
		protected static readonly object IndexLock = new object();
		/// <summary>
		/// Separate static lock so a slow attribute map rebuild does not block index reloads; a
		/// second concurrent rebuild returns at once instead of waiting.
		/// </summary>
		protected static readonly object LoadAttributeValueLock = new object();

		/// <summary>
		/// Static and assigned by every constructor, so the most recently built provider's cache
		/// manager is the one all instances use for restriction groups, synonyms and category
		/// attribute types.
		/// </summary>
		protected static ICacheManager CacheManager { get; set; }

		/// <summary>
		/// Sort type codes "1" to "5" match cases in GetSortOrder. SetResultSortOptions removes "4"
		/// and "5" when price sorting is not allowed for a result.
		/// </summary>
		private List<SortOrderDto> _sortOptions = new List<SortOrderDto>() {
			new SortOrderDto { DisplayName = "Best Match", SortType = "1" },
			new SortOrderDto { DisplayName = "Product: A to Z", SortType = "2" },
			new SortOrderDto { DisplayName = "Product: Z to A", SortType = "3" },
			new SortOrderDto { DisplayName = "Price: Low to High", SortType = "4" },
			new SortOrderDto { DisplayName = "Price: High to Low", SortType = "5" }
		};

		/// <summary>
		/// The constructor does nothing but set the shared static cache manager.
		/// </summary>
		public ProductSearchProviderBase(ICacheManager cacheManager)
		{
			CacheManager = cacheManager;
		}

		/// <summary>
		/// Map from category id to the set of upper-cased attribute value ids used by that
		/// category's active products. LoadAttributeValuesByCategory replaces it whole and never
		/// changes it in place.
		/// </summary>
		protected static Dictionary<string, HashSet<string>> CategoryAttributeValues { get; set; }
		protected virtual bool IncludeSubCategoriesInCategorySearch { get { return false; } }
		protected virtual bool EnableCategoryNameSearch { get { return true; } }
		/// <summary>
		/// Upper bound on hits; it is not used in this class and is left for concrete providers.
		/// </summary>
		protected virtual int MaxHits { get { return 10000; } }
		/// <summary>
		/// A value below 1 lets MakeSynonymQuery skip the fuzzy clause when fuzzy is false; at 1 or
		/// above the fuzzy clause is always added.
		/// </summary>
		protected virtual float FuzzySearchMinimumSimilarity { get { return 0.8f; } }
		protected virtual int FuzzySearchPrefixLength { get { return 2; } }
		/// <summary>
		/// Base weight for exact description matches in MakeWordQuery; with 20, the category-name
		/// and description-synonym clauses get 10 and the stemmed description match gets 18.
		/// </summary>
		protected virtual float ExactMatchBoost { get { return 20; } }
		/// <summary>
		/// These setting properties ask the service locator again on every read, so changes to the
		/// settings apply without rebuilding the provider.
		/// </summary>
		protected virtual bool FilterFacetsOnSearch { get { return ServiceLocator.Current.GetInstance<IApplicationSettingProvider>().GetOrCreateByName<bool>("Search_FilterOnSearch"); } }
		protected virtual int ActualPriceSortMaximum { get { return ServiceLocator.Current.GetInstance<IApplicationSettingProvider>().GetOrCreateByName<int>("Search_PriceSortMaximum"); } }
		protected virtual bool EnablePriceFaceting
		{
			get
			{
				IUnitOfWork unitOfWork = ServiceLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
				// Price faceting needs both basic pricing and the website's price-filter setting
				// to be true.
				return (unitOfWork.GetTypedRepository<IApplicationSettingRepository>().GetOrCreateByName<bool>("UseBasicPricing")
					&& unitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>().GetOrCreateByName<bool>("ShowPriceFilter"));
			}
		}

		protected virtual bool EnableWebsiteSpecificFilters
		{
			get
			{
				return ServiceLocator.Current.GetInstance<IApplicationSettingProvider>().GetOrCreateByName<bool>("Search_WebsiteSpecificAttributes");
			}
		}

		protected virtual bool EnableAttributeFilters
		{
			get
			{
				return ServiceLocator.Current.GetInstance<IApplicationSettingProvider>().GetOrCreateByName<bool>("Search_EnableAttributeFilters");
			}
		}

		protected virtual IContextProvider ContextProvider
		{
			get
			{
				return ServiceLocator.Current.GetInstance<IContextProvider>();
			}
		}

		protected static List<RestrictionGroup> RestrictionGroups
		{
			// The restriction group list lives in the cache rather than in a field, so
			// CacheManager.Clear in ProductsUpdated drops it and the next reader reloads it. No
			// expiry is passed here.
			get { return CacheManager.Get<List<RestrictionGroup>>("RestrictionGroup_SearchList"); }
			set { CacheManager.Add("RestrictionGroup_SearchList", value, null); }
		}

		protected static List<SearchSynonym> SearchSynonyms
		{
			get { return CacheManager.Get<List<SearchSynonym>>("SearchSynonym_SearchList"); }
			// Synonyms are cached for 30 minutes; MakeSynonymQuery reloads them from the table if
			// the cache returns null.
			set { CacheManager.Add("SearchSynonym_SearchList", value, new TimeSpan(0, 30, 0)); }
		}

		protected virtual string AttributeValuesByCategorySql
		{
			get
			{
				// Returns distinct (category id, attribute value id) pairs. A value qualifies when
				// its type is an active filter linked actively to the category, and some product
				// in that category carries the value. The category and the product must both be
				// inside their activation window. The NOLOCK hints read without taking shared
				// locks.
				return
					@"SELECT DISTINCT c.Id, av.Id
                    FROM AttributeValue av WITH (NOLOCK)
                    INNER JOIN AttributeType a WITH (NOLOCK) ON a.Id = av.AttributeTypeId
                    INNER JOIN CategoryAttributeType ca WITH (NOLOCK) ON ca.AttributeTypeId = a.Id
                    INNER JOIN Category c WITH (NOLOCK) ON c.Id = ca.CategoryId
            		INNER JOIN CategoryProduct cp WITH (NOLOCK) ON cp.CategoryId = ca.CategoryId
                    INNER JOIN Product p WITH (NOLOCK) ON p.Id = cp.ProductId
                    INNER JOIN ProductAttributeValue pav WITH (NOLOCK) ON pav.ProductId = p.Id AND pav.AttributeValueId = av.Id
                    WHERE a.IsFilter = 1 AND a.IsActive = 1 AND ca.IsActive = 1 AND av.IsActive = 1 
                    AND c.ActivateOn <= GETDATE() AND (c.DeactivateOn IS NULL OR c.DeactivateOn > GETDATE())
                    AND p.ActivateOn <= GETDATE() AND (p.DeactivateOn IS NULL OR p.DeactivateOn > GETDATE())";
			}
		}

		/// <summary>
		/// The setter replaces the list for this instance only; SetResultSortOptions filters
		/// whatever list is current.
		/// </summary>
		public virtual List<SortOrderDto> SortOptions
		{
			get { return _sortOptions; }
			set { _sortOptions = value; }
		}

		/// <summary>
		/// Gets category facets for every document the current customer may see; the category id
		/// passed on is Guid.Empty, so no category is marked selected.
		/// </summary>
		public virtual List<CategoryFacetDto> GetAllCategoryFacets(Guid? webSiteId = null)
		{
			IContextProvider provider = ContextProvider;

			Customer currentCustomer = provider.CurrentCustomer;
			Customer currentShipTo = provider.CurrentShipTo;
			IQuery customerProductClause = MakeCustomerProductClause(currentCustomer);
			IQuery restrictionClause = MakeRestrictionGroupClause(currentCustomer, currentShipTo);
			object restrictionGroupFilter = MakeRestrictionGroupFilter(currentCustomer, currentShipTo);
			IQuery websiteClause = MakeWebsiteClause(webSiteId);
			IQuery languageClause = MakeLanguageClause();
			IQuery customClause = MakeCustomQuery(false);

			// When there is no customer-product, restriction or website clause, a bare match-all
			// query is used; any language or custom clause is then not applied.
			if (ReferenceEquals(customerProductClause, null) && ReferenceEquals(restrictionClause, null) && ReferenceEquals(websiteClause, null))
			{
				return RunFacetedCategoryQuery(MakeAllDocumentQuery(), restrictionGroupFilter, Guid.Empty);
			}
			else
			{
				List<IQuery> queries = new List<IQuery>();
				// The match-all query is wrapped in its own AND group so every later clause
				// narrows it.
				queries.Add(MakeBooleanQuery(new List<IQuery> { MakeAllDocumentQuery() }, Operation.And));
				if (!ReferenceEquals(customerProductClause, null))
					queries.Add(customerProductClause);
				if (!ReferenceEquals(restrictionClause, null))
					queries.Add(restrictionClause);
				if (!ReferenceEquals(customClause, null))
					queries.Add(MakeBooleanQuery(new List<IQuery> { customClause }, Operation.And));
				if (!ReferenceEquals(websiteClause, null))
					queries.Add(websiteClause);
				if (!ReferenceEquals(languageClause, null))
					queries.Add(languageClause);

				// All clauses are ANDed, so a document must satisfy each one present.
				IQuery query = MakeBooleanQuery(queries, Operation.And);
				return RunFacetedCategoryQuery(query, restrictionGroupFilter, Guid.Empty);
			}
		}

		/// <summary>
		/// priceSort comes from GetSortOrder. For example, with ActualPriceSortMaximum 500 and 800
		/// results, and basic pricing off, the price options are removed. A requested price sort is
		/// then turned into "1" and priceSort is cleared so the caller sorts by best match.
		/// </summary>
		protected virtual void SetResultSortOptions(ProductSearchResult results, bool useBasicPricing, ref bool priceSort)
		{
			if (!useBasicPricing && results.Count > this.ActualPriceSortMaximum)
			{
				results.SortOptions = this.SortOptions.Where(so => so.SortType != "4" && so.SortType != "5").ToList();
				if (priceSort)
				{
					results.SortOrder = "1";
					priceSort = false;
				}
			}
			else
				results.SortOptions = this.SortOptions;
		}

		/// <summary>
		/// Hook for subclasses to add an extra AND clause; search tells it whether the user typed
		/// search text. Null means no clause.
		/// </summary>
		protected virtual IQuery MakeCustomQuery(bool search)
		{
			return null;
		}

		/// <summary>
		/// Hook for a concrete provider to reopen its index; ProductsUpdated calls it first.
		/// </summary>
		protected virtual void ReloadFromIndex()
		{ }

		/// <summary>
		/// Refreshes shared state after the product index changes. If another thread already holds
		/// IndexLock, the call returns without doing anything.
		/// </summary>
		public void ProductsUpdated()
		{
			if (Monitor.TryEnter(IndexLock))
			{
				try
				{
					ReloadFromIndex();

					if (EnableAttributeFilters)
					{
						// The attribute map is rebuilt on a background task, so this method
						// returns before the new map is published.
						Task.Factory.StartNew(LoadAttributeValuesByCategory);
					}

					// Clearing the cache drops restriction groups and synonyms too, which is why
					// they are reloaded straight after.
					CacheManager.Clear();

					RestrictionGroups = RestrictionGroup.GetTable().ToList();
					SearchSynonyms = SearchSynonym.GetTable().ToList();

				}
				catch (System.IO.FileNotFoundException)
				{
					// A missing index file is the one failure passed back to the caller, as a
					// search-specific exception. Every other exception is logged and swallowed.
					throw new SearchIndexNotFoundException(@"Search index files not found - you must build the search index in the Management Console");
				}
				catch (Exception e)
				{
					ApplicationLog.Error("ProductSearchProvider_Lucene.ReloadFromIndex", e.Message, e);
				}
				finally
				{
					// Released in finally, so a failed reload does not keep later reloads from
					// running.
					Monitor.Exit(IndexLock);
				}
			}
		}

		/// <summary>
		/// Builds the full search query and, through the out parameters, two reduced copies of it.
		/// queryNoCategory has every clause except the category and price clauses.
		/// queryNoPriceFilter has every clause except the price clause. When no price clause
		/// exists, it is the same object as the return value.
		/// </summary>
		protected IQuery GenerateQueries(string searchCriteria, Guid categoryId, List<string> attributeValueIds, List<Guid> allowedProductIds, decimal? minimumPrice, decimal? maximumPrice, List<int> priceFilters, Guid? webSiteId, out IQuery queryNoCategory, out IQuery queryNoPriceFilter)
		{
			IContextProvider provider = ContextProvider;

			Customer currentCustomer = provider.CurrentCustomer;
			Customer currentShipTo = provider.CurrentShipTo;
			WebSite currentWebsite = provider.CurrentWebSite;
			Language currentLanguage = provider.CurrentLanguage;

			List<IQuery> queries = new List<IQuery>();
			bool hasCriteria = !searchCriteria.IsBlank();
			if (hasCriteria)
			{
				// Text is lower-cased and split on spaces and plus signs. Each word becomes an OR
				// over many fields, and the words are ANDed, so every word must match somewhere.
				// For example, "red+chair" yields one word query for "red" and one for "chair".
				string[] words = searchCriteria.ToLower().Trim().Split(new[] { ' ', '+' });
				IQuery wordQuery = null;
				if (words.Length == 1)
				{
					wordQuery = MakeWordQuery(words[0], currentCustomer, currentShipTo, currentLanguage, currentWebsite);
					queries.Add(wordQuery);
				}
				else
				{
					List<IQuery> subQueries = words.Select(word => MakeWordQuery(word, currentCustomer, currentShipTo, currentLanguage, currentWebsite)).ToList();
					wordQuery = MakeBooleanQuery(subQueries, Operation.And);
					queries.Add(wordQuery);
				}
			}

			IQuery customerProductClause = this.MakeCustomerProductClause(currentCustomer);
			IQuery restrictionClause = this.MakeRestrictionGroupClause(currentCustomer, currentShipTo);

			// Built now but added only after queryNoCategory is taken.
			IQuery categoryClause = MakeCategoryClause(searchCriteria, categoryId);
			if (attributeValueIds != null && attributeValueIds.Count > 0)
			{
				IQuery attributeQuery = MakeFilterQuery(attributeValueIds);
				queries.Add(attributeQuery);
			}

			IQuery websiteClause = MakeWebsiteClause(webSiteId);
			IQuery languageClause = MakeLanguageClause();
			IQuery customClause = MakeCustomQuery(hasCriteria);
			IQuery priceRangeClause = MakePriceRangeQuery(minimumPrice, maximumPrice, priceFilters);
			IQuery productClause = null;
			if (allowedProductIds != null)
				productClause = MakeProductClause(allowedProductIds);

			if (!ReferenceEquals(customerProductClause, null))
				queries.Add(customerProductClause);

			if (!ReferenceEquals(websiteClause, null))
				queries.Add(websiteClause);

			if (!ReferenceEquals(languageClause, null))
				queries.Add(languageClause);

			if (!ReferenceEquals(restrictionClause, null))
				queries.Add(restrictionClause);

			if (!ReferenceEquals(productClause, null))
				queries.Add(productClause);

			if (!ReferenceEquals(customClause, null))
				queries.Add(customClause);

			// Select copies the list, so clauses added later do not reach this query.
			queryNoCategory = MakeBooleanQuery(queries.Select(q => q).ToList(), Operation.And);

			if (!ReferenceEquals(categoryClause, null))
				queries.Add(categoryClause);

			if (!ReferenceEquals(priceRangeClause, null))
			{
				// Taken before the price clause is appended, so this copy still has the category
				// clause but no price restriction.
				queryNoPriceFilter = MakeBooleanQuery(queries.Select(q => q).ToList(), Operation.And);

				queries.Add(priceRangeClause);
				return MakeBooleanQuery(queries, Operation.And);
			}
			queryNoPriceFilter = MakeBooleanQuery(queries, Operation.And);
			return queryNoPriceFilter;
		}

		/// <summary>
		/// Matches a word or any of its synonyms as a prefix in one field. Entries with no
		/// language, or calls with no current language, match any language.
		/// </summary>
		protected virtual IQuery MakeSynonymQuery(string word, string field, bool fuzzy, Language currentLanguage, float? boost = null)
		{
			if (SearchSynonyms == null)
			{
				SearchSynonyms = SearchSynonym.GetTable().ToList();
			}

			List<string> synonyms = new List<string>();
			// Forward lookup: entries whose Word equals the input, ignoring case, contribute their
			// Synonym.
			List<string> newSynonyms = SearchSynonyms
				.Where(ss => string.Equals(ss.Word, word, StringComparison.CurrentCultureIgnoreCase)
					&& (ss.Language == null || currentLanguage == null || ss.Language.Id == currentLanguage.Id))
				.Select(ss => ss.Synonym)
				.ToList();
			if (newSynonyms != null)
			{
				synonyms.AddRange(newSynonyms);
			}
			// Reverse lookup: only bidirectional entries map a matching Synonym back to its Word.
			newSynonyms = SearchSynonyms.Where(ss => string.Equals(ss.Synonym, word, StringComparison.CurrentCultureIgnoreCase) && ss.Bidirectional
				&& (ss.Language == null || currentLanguage == null || ss.Language.Id == currentLanguage.Id)).Select(ss => ss.Word).ToList();
			if (newSynonyms != null)
			{
				synonyms.AddRange(newSynonyms);
			}

			// When synonyms exist, the result is an OR of the word and every synonym as prefix
			// matches; no fuzzy clause is added in this branch.
			if (synonyms.Count > 0)
			{
				List<IQuery> subQueries = new List<IQuery>();

				IQuery primaryWordSubQuery = MakeFieldQuery(field, word, FieldMatch.Prefix, false, boost);
				subQueries.Add(primaryWordSubQuery);
				foreach (string synonym in synonyms)
				{
					IQuery synonymSubQuery = MakeFieldQuery(field, synonym.ToLower(), FieldMatch.Prefix, false, boost);
					subQueries.Add(synonymSubQuery);
				}

				return MakeBooleanQuery(subQueries, Operation.Or);
			}
			else
			{
				IQuery defaultWordQuery = MakeFieldQuery(field, word, FieldMatch.Prefix, false, boost);
				// With the default similarity 0.8, the fuzzy clause is added only when the caller
				// passes fuzzy true; it is built with 0.5 as its third argument.
				if (!fuzzy && this.FuzzySearchMinimumSimilarity < 1)
				{
					return defaultWordQuery;
				}
				else
				{
					List<IQuery> subQueries = new List<IQuery> { defaultWordQuery };
					IQuery fuzzyQuery = MakeFuzzyQuery(field, word, 0.5f);
					subQueries.Add(fuzzyQuery);
					return MakeBooleanQuery(subQueries, Operation.Or);
				}
			}
		}

		/// <summary>
		/// Overload that takes the website from the context provider.
		/// </summary>
		protected virtual IQuery MakeWordQuery(string word, Customer currentCustomer, Customer currentShipTo, Language currentLanguage)
		{
			return MakeWordQuery(word, currentCustomer, currentShipTo, currentLanguage, this.ContextProvider.CurrentWebSite);
		}
		/// <summary>
		/// Hook for a subclass to add one more OR clause per word; null adds nothing.
		/// </summary>
		protected virtual IQuery MakeCustomWordQuery(string word)
		{
			return null;
		}


		/// <summary>
		/// Builds an OR over all searchable fields for one word, so a match in any of them is
		/// enough. Synonym and stemmed clauses use wordRootStem, while plain prefix fields use the
		/// word as typed.
		/// </summary>
		protected virtual IQuery MakeWordQuery(string word, Customer currentCustomer, Customer currentShipTo, Language currentLanguage, WebSite currentWebSite)
		{
			List<IQuery> subQueries = new List<IQuery>();
			string wordRootStem = word;
			// Crude plural stripping. "boxes" (5 characters, ends in "es") becomes "box", and
			// "cars" (4 characters) becomes "car". "bus" stays as is because it is not longer than
			// 3 characters.
			if (word.Length > 4 && word.EndsWith("es"))
			{
				wordRootStem = word.Substring(0, word.Length - 2);
			}
			else if (word.Length > 3 && word.EndsWith("s"))
			{
				wordRootStem = word.Substring(0, word.Length - 1);
			}

			//main synonym
			subQueries.Add(MakeFieldQuery("name", word, FieldMatch.Prefix));
			subQueries.Add(MakeFieldQuery("styledchildren", word, FieldMatch.Prefix));
			subQueries.Add(MakeFieldQuery("erpnumber", word, FieldMatch.Prefix));
			// Description synonyms are fuzzy and weighted half of ExactMatchBoost.
			subQueries.Add(MakeSynonymQuery(wordRootStem, "shortdescription", true, currentLanguage, ExactMatchBoost / 2));
			if (EnableCategoryNameSearch)
			{
				subQueries.Add(MakeSynonymQuery(wordRootStem, "categorynames", false, currentLanguage));
				subQueries.Add(MakeFieldQuery("categorynames", word, FieldMatch.All, false, ExactMatchBoost / 2));
			}
			subQueries.Add(MakeFieldQuery("shortdescription", word, FieldMatch.All, false, ExactMatchBoost));
			if (word != wordRootStem)
			{
				// To do at least an exact stemmed search on the description. This does not overide the at 1/2 weight query already created.
				subQueries.Add(MakeFieldQuery("shortdescription", wordRootStem, FieldMatch.All, false, 9f * ExactMatchBoost / 10f));
			}
			subQueries.Add(MakeFieldQuery("manufactureritem", word, FieldMatch.Prefix));

			// Filter Faceting
			string websiteName = EnableWebsiteSpecificFilters ? currentWebSite.Id.ToString().ToUpper() : string.Empty;
			subQueries.Add(MakeFieldQuery("filternames" + websiteName, word, FieldMatch.Prefix));

			//secondary synonym
			subQueries.Add(MakeFieldQuery("searchlookup", word, FieldMatch.Prefix));

			//content synonym
			subQueries.Add(MakeSynonymQuery(wordRootStem, "content", false, currentLanguage));

			//specifications synonym
			subQueries.Add(MakeSynonymQuery(wordRootStem, "specifications", false, currentLanguage));

			//customer
			if (currentCustomer != null)
			{
				// Customer-specific names are matched by prefixing the word with the lower-cased
				// customer id, so one customer's terms cannot match another's.
				subQueries.Add(MakeFieldQuery("customernames", currentCustomer.Id.ToString().ToLower() + word, FieldMatch.Prefix));
			}

			//ship to
			if (currentShipTo != null)
			{
				subQueries.Add(MakeFieldQuery("customernames", currentShipTo.Id.ToString().ToLower() + word, FieldMatch.Prefix));
			}

			IQuery customWordQuery = MakeCustomWordQuery(word);
			if (customWordQuery != null)
			{
				subQueries.Add(customWordQuery);
			}

			return MakeBooleanQuery(subQueries, Operation.Or);
		}
		/// <summary>
		/// Turns filter-facet hits into attribute types, each holding its values. Each key is six
		/// fields joined by the character with code 254: value id, value text, value sort, type id,
		/// type name and type sort. Keys with any other field count are skipped. A non-blank key
		/// shorter than 36 characters makes Substring throw, and malformed GUIDs or numbers make
		/// Parse throw.
		/// </summary>
		protected virtual List<AttributeTypeFacetDto> ProcessCategoryFilterFacets(Guid categoryId, List<Tuple<string, long>> hits)
		{
			List<AttributeTypeFacetDto> list = new List<AttributeTypeFacetDto>();
			if (hits != null && hits.Any())
			{
				foreach (Tuple<string, long> tuple in hits)
				{
					string text = tuple.Item1;
					if (!string.IsNullOrWhiteSpace(text))
					{
						string text2 = text.Substring(0, 36);
						if (!string.IsNullOrEmpty(text2))
						{
							string[] array = text.Split(new char[]
							{
								Convert.ToChar(254)
							});
							if (array.Count<string>() == 6)
							{
								Guid guid = Guid.Parse(array[0]);
								string attributeValue = array[1];
								int attributeSort = int.Parse(array[2]);
								Guid attributeTypeId = Guid.Parse(array[3]);
								string name = array[4];
								int value = int.Parse(array[5]);
								// Values are grouped under the first DTO already made for the same
								// attribute type id, in hit order.
								AttributeTypeFacetDto attributeTypeFacetDto = list.FirstOrDefault((AttributeTypeFacetDto a) => a.AttributeTypeId == attributeTypeId);
								if (attributeTypeFacetDto == null)
								{
									CategoryAttributeType categoryAttributeType = null;
									if (categoryId != Guid.Empty)
									{
										// The key joins category id and type id. Only found rows
										// are cached, so a missing link is looked up in the
										// database on every call.
										string key = "CategoryAttributeType_" + categoryId + attributeTypeId;
										if (!CacheManager.Contains(key))
										{
											categoryAttributeType = (from ca in CategoryAttributeType.GetTable()
																	 where ca.Category.Id.Equals(categoryId) && ca.AttributeType.Id.Equals(attributeTypeId) && ca.IsActive
																	 select ca).FirstOrDefault<CategoryAttributeType>();
											if (categoryAttributeType != null)
											{
												CacheManager.Add(key, categoryAttributeType, new TimeSpan(0, 30, 0));
											}
										}
										else
										{
											categoryAttributeType = CacheManager.Get<CategoryAttributeType>(key);
										}
									}
									attributeTypeFacetDto = new AttributeTypeFacetDto
									{
										AttributeTypeId = attributeTypeId,
										Name = HttpUtility.HtmlDecode(name),
										Sort = ((categoryAttributeType == null) ? value : categoryAttributeType.SortOrder),
										AttributeValueFacets = new List<AttributeValueFacetDto>()
									};
									list.Add(attributeTypeFacetDto);
								}
								attributeTypeFacetDto.AttributeValueFacets.Add(new AttributeValueFacetDto
								{
									AttributeValueId = guid,
									Value = HttpUtility.HtmlDecode(attributeValue),
									Count = (int)tuple.Item2,
									SortOrder = attributeSort
								});
							}
						}
					}
				}
			}
			return list;
		}
		/// <summary>
		/// Each key holds a 36-character category id, then a 36-character website id, then the
		/// description. Only hits with a positive count for the current website become facets.
		/// Selected is set on the facet whose id equals selectedCategory.
		/// </summary>
		protected virtual List<CategoryFacetDto> ProcessCategoryFacets(List<Tuple<string, long>> hits, Guid selectedCategory)
		{
			List<CategoryFacetDto> list = new List<CategoryFacetDto>();
			WebSite currentWebSite = this.ContextProvider.CurrentWebSite;
			foreach (Tuple<string, long> tuple in hits)
			{
				long count = tuple.Item2;
				if (count > 0L)
				{
					string text = tuple.Item1;
					if (text.Length < 72)
					{
						// A key shorter than 72 characters ends the loop, so no later hits are
						// processed.
						break;
					}
					Guid webId = Guid.Parse(text.Substring(36, 36));
					if (currentWebSite.Id == webId)
					{
						Guid categoryId = Guid.Parse(text.Substring(0, 36));
						string description = text.Substring(72);
						list.Add(new CategoryFacetDto
						{
							CategoryId = categoryId,
							ShortDescription = HttpUtility.HtmlDecode(description),
							Count = (int)count,
							Selected = (selectedCategory == categoryId)
						});
					}
				}
			}
			return list;
		}
		/// <summary>
		/// Each hit key is a price bucket's lower bound. The upper bound adds the largest power of
		/// ten not above it. For example, 250 gives 250 + 100 = 350, 7 gives 8, and 0 gives 10. A
		/// negative bound keeps a maximum of 0, and non-integer keys are skipped.
		/// </summary>
		protected virtual PriceRangeDto ProcessPriceFilterFacets(List<Tuple<string, long>> hits, int maximumHits)
		{
			PriceRangeDto priceRange = new PriceRangeDto { PriceFacets = new List<PriceFacetDto>() };

			foreach (var facet in hits)
			{
				var value = facet.Item1;
				var count = facet.Item2;

				if (!value.IsBlank() && int.TryParse(value, out int min))
				{
					int max = 0;
					if (min > 0)
					{
						max = min + (int)Math.Pow(10, (int)Math.Log10(min));
					}
					else if (min == 0)
					{
						max = 10;
					}

					var priceFacet = new PriceFacetDto { Count = (int)count, MinimumPrice = min, MaximumPrice = max };
					priceRange.PriceFacets.Add(priceFacet);
				}
			}

			// Buckets are returned in ascending order of lower bound.
			priceRange.PriceFacets = priceRange.PriceFacets.OrderBy(pf => pf.MinimumPrice).ToList();

			// There are 1000's of Prices, we should only populate min/max if we have the number of Hits matching the Max Number of Hits
			if (priceRange.Count >= maximumHits)
			{
				// Min and Max here rely on PriceFacets having at least one entry when this branch
				// runs.
				priceRange.MinimumPrice = priceRange.PriceFacets.Min(pf => pf.MinimumPrice);
				priceRange.MaximumPrice = priceRange.PriceFacets.Max(pf => pf.MaximumPrice);
			}

			return priceRange;
		}

		/// <summary>
		/// Rebuilds CategoryAttributeValues from AttributeValuesByCategorySql. ProductsUpdated
		/// starts it on a background task.
		/// </summary>
		protected virtual void LoadAttributeValuesByCategory()
		{
			if (Monitor.TryEnter(LoadAttributeValueLock))
			{
				try
				{
					// The map is built locally and published only once the query ends. A query
					// failure leaves the previous map in place, because there is no catch here.
					Dictionary<string, HashSet<string>> categoryAttributeValues = new Dictionary<string, HashSet<string>>();
					using (SqlConnection sqlConnection = new SqlConnection(ConnectionStringProvider.Current.ConnectionString))
					{
						sqlConnection.Open();
						// The command timeout is 1200 seconds because the query joins across all
						// categories and products.
						SqlCommand cmd = new SqlCommand(AttributeValuesByCategorySql, sqlConnection) { CommandTimeout = 1200 };

						SqlDataReader rdr = cmd.ExecuteReader();
						while (rdr.Read())
						{
							string categoryKey = rdr[0].ToString();
							// Category keys keep the reader's string form, but attribute keys are
							// upper-cased, so lookups must upper-case value ids the same way.
							string attributeKey = rdr[1].ToString().ToUpper();

							if (!categoryAttributeValues.ContainsKey(categoryKey))
							{
								categoryAttributeValues.Add(categoryKey, new HashSet<string>());
							}
							if (!categoryAttributeValues[categoryKey].Contains(attributeKey))
							{
								categoryAttributeValues[categoryKey].Add(attributeKey);
							}
						}
						rdr.Close();
						CategoryAttributeValues = categoryAttributeValues;
						sqlConnection.Close();
					}
				}
				finally
				{
					Monitor.Exit(LoadAttributeValueLock);
				}
			}
		}

		// Attribute Filter Query
		protected virtual IQuery MakeFilterQuery(List<string> attributeValueIds)
		{
			string websiteName = EnableWebsiteSpecificFilters ? this.ContextProvider.CurrentWebSite.Id.ToString().ToUpper() : string.Empty;

			List<AttributeTypeFacetDto> attributeTypeFacetList = new List<AttributeTypeFacetDto>();
			foreach (string attributeValueId in attributeValueIds)
			{
				AttributeValue attributeValue = AttributeValue.Get(attributeValueId);
				if (attributeValue == null)
					continue;
				AttributeTypeFacetDto attributeTypeFacet = attributeTypeFacetList.FirstOrDefault(a => attributeValue != null && a.AttributeTypeId == attributeValue.AttributeType.Id);
				if (attributeTypeFacet == null)
				{
					attributeTypeFacet = new AttributeTypeFacetDto
					{
						AttributeTypeId = attributeValue.AttributeType.Id,
						Name = attributeValue.AttributeType.Name
					};
					attributeTypeFacetList.Add(attributeTypeFacet);
				}

				attributeTypeFacet.AttributeValueFacets.Add(new AttributeValueFacetDto
				{
					AttributeValueId = attributeValue.Id,
					Value = attributeValue.Value
				});
			}

			List<IQuery> attributeTypeQueries = new List<IQuery>();
			foreach (AttributeTypeFacetDto attribute in attributeTypeFacetList)
			{
				List<IQuery> attributeValueQueries = new List<IQuery>();
				foreach (AttributeValueFacetDto attributeValue in attribute.AttributeValueFacets)
				{
					// Value ids are upper-cased and prefix-matched in the same website-suffixed
					// field naming that MakeWordQuery uses for filter names.
					attributeValueQueries.Add(MakeFieldQuery("filters" + websiteName, attributeValue.AttributeValueId.ToString().ToUpper(), FieldMatch.Prefix));
				}
				attributeTypeQueries.Add(MakeBooleanQuery(attributeValueQueries, Operation.Or));
			}

			return MakeBooleanQuery(attributeTypeQueries, Operation.And);
		}

		/// <summary>
		/// The setting is read in lower case. "true" requires the customer id in the customers
		/// field, and "false" builds the same match with not set. With "ignore", any other value or
		/// no customer, no clause is added.
		/// </summary>
		protected virtual IQuery MakeCustomerProductClause(Customer currentCustomer)
		{
			string customerProductsInclude = ServiceLocator.Current.GetInstance<IWebSiteConfigurationRepository>().GetOrCreateByName<string>("CustomerProductsInclude").ToLower();
			if (!ReferenceEquals(currentCustomer, null) && customerProductsInclude != "ignore")
			{
				string customerId = currentCustomer.Id.ToString().ToUpper();
				if (customerProductsInclude.Equals("true", StringComparison.OrdinalIgnoreCase))
					return MakeFieldQuery("customers", customerId);
				else if (customerProductsInclude.Equals("false", StringComparison.OrdinalIgnoreCase))
					return MakeFieldQuery("customers", customerId, FieldMatch.All, true);
			}

			return null;
		}
		/// <summary>
		/// An explicit website id wins over the current website; with neither, no website clause is
		/// added.
		/// </summary>
		protected virtual IQuery MakeWebsiteClause(Guid? websiteId = null)
		{
			if (!websiteId.HasValue && JalnoTec.Model.WebSite.Current == null)
				return null;

			return MakeFieldQuery("websites", (websiteId ?? JalnoTec.Model.WebSite.Current.Id).ToString().ToUpper(), FieldMatch.Prefix);
		}

		/// <summary>
		/// Language codes are matched lower-cased; with no current language there is no clause.
		/// </summary>
		protected virtual IQuery MakeLanguageClause()
		{
			Language currentLanguage = this.ContextProvider.CurrentLanguage;
			if (currentLanguage == null)
				return null;

			return MakeFieldQuery("languagecode", currentLanguage.LanguageCode.ToLower());
		}

		/// <summary>
		/// Only when RestrictionsByItem is on, the queries from MakeRestrictionGroupQueries are
		/// combined with MakeBooleanNotQuery using OR. Null is returned when there are no queries.
		/// </summary>
		protected virtual IQuery MakeRestrictionGroupClause(Customer currentCustomer, Customer currentShipTo)
		{
			IQuery query = null;

			IWebSiteConfigurationRepository websiteConfigurationRepository = ServiceLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetTypedRepository<IWebSiteConfigurationRepository>();
			if (websiteConfigurationRepository.GetOrCreateByName<bool>("RestrictionsByItem"))
			{
				List<IQuery> queries = MakeRestrictionGroupQueries(currentCustomer, currentShipTo);
				if (queries != null)
					query = MakeBooleanNotQuery(queries, Operation.Or);
			}

			return query;
		}

		/// <summary>
		/// Hook for an engine-level filter object passed to RunFacetedCategoryQuery; the base
		/// returns null.
		/// </summary>
		protected virtual object MakeRestrictionGroupFilter(Customer customer, Customer shipTo)
		{
			return null;
		}

		/// <summary>
		/// Returns null when restrictions are off, no groups exist, or the ship-to or customer
		/// ignores restrictions. A customer group matches a restriction group by trimmed name
		/// ignoring case, and the ship-to's groups are searched before the customer's. Null is also
		/// returned when the list would be empty.
		/// </summary>
		protected virtual List<IQuery> MakeRestrictionGroupQueries(Customer currentCustomer, Customer currentShipTo)
		{
			IWebSiteConfigurationRepository websiteConfigurationRepository = ServiceLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetTypedRepository<IWebSiteConfigurationRepository>();
			if (!websiteConfigurationRepository.GetOrCreateByName<bool>("RestrictionsByItem"))
				return null;

			if (RestrictionGroups == null)
			{
				RestrictionGroups = RestrictionGroup.GetTable().ToList();
			}

			if (RestrictionGroups == null || RestrictionGroups.Count == 0)
				return null;

			if (!ReferenceEquals(currentShipTo, null) && currentShipTo.IgnoreProductRestrictions)
				return null;

			if (!ReferenceEquals(currentCustomer, null) && currentCustomer.IgnoreProductRestrictions)
				return null;

			List<IQuery> allowQueries = new List<IQuery>();
			ChildList<CustomerRestrictionGroup> shipToGroups = (!ReferenceEquals(currentShipTo, null)) ? currentShipTo.CustomerRestrictionGroups : new ChildList<CustomerRestrictionGroup>();
			ChildList<CustomerRestrictionGroup> customerGroups = (!ReferenceEquals(currentCustomer, null)) ? currentCustomer.CustomerRestrictionGroups : new ChildList<CustomerRestrictionGroup>();
			// Allow groups add a query only when the customer holds the group. An empty product
			// list adds the whole group, and otherwise one query is added per listed product id.
			foreach (RestrictionGroup group in RestrictionGroups.Where(r => r.Allow))
			{
				string compareName = group.Name.Trim();

				IQuery baseQuery = MakeFieldQuery("restrictiongroupid", group.Id.ToString().ToLower());

				CustomerRestrictionGroup customerGroup = shipToGroups.FirstOrDefault(ps => String.Equals(ps.Name.Trim(), compareName, StringComparison.OrdinalIgnoreCase)) ?? customerGroups.FirstOrDefault(ps => String.Equals(ps.Name.Trim(), compareName, StringComparison.OrdinalIgnoreCase));
				if (!ReferenceEquals(customerGroup, null))
				{
					if (customerGroup.Products.Count == 0)
					{
						allowQueries.Add(baseQuery);
					}
					else
					{
						foreach (ProductInfo product in customerGroup.Products)
						{
							allowQueries.Add(MakeFieldQuery("productid", product.Id.ToString().ToLower()));
						}
					}
				}
			}


			// Deny groups the customer does not hold add the whole group. A held group with
			// products adds the group minus those products. A held group with no products adds
			// nothing.
			foreach (RestrictionGroup group in RestrictionGroups.Where(r => !r.Allow))
			{
				string compareName = group.Name.Trim();

				IQuery baseQuery = MakeFieldQuery("restrictiongroupid", group.Id.ToString().ToLower());
				CustomerRestrictionGroup customerGroup = shipToGroups.FirstOrDefault(ps => String.Equals(ps.Name.Trim(), compareName, StringComparison.OrdinalIgnoreCase)) ?? customerGroups.FirstOrDefault(ps => String.Equals(ps.Name.Trim(), compareName, StringComparison.OrdinalIgnoreCase));
				if (ReferenceEquals(customerGroup, null))
				{
					allowQueries.Add(baseQuery);
				}
				else if (customerGroup.Products.Count > 0)
				{
					List<IQuery> subQueries = new List<IQuery>();
					List<IQuery> excludedQueries = new List<IQuery>();

					subQueries.Add(baseQuery);

					foreach (ProductInfo product in customerGroup.Products)
					{
						excludedQueries.Add(MakeFieldQuery("productid", product.Id.ToString().ToLower()));
					}

					IQuery excludedGroup = MakeBooleanNotQuery(excludedQueries, Operation.Or);
					subQueries.Add(excludedGroup);

					allowQueries.Add(MakeBooleanQuery(subQueries, Operation.And));
				}
			}

			if (allowQueries.Count == 0)
				return null;

			return allowQueries;
		}

		/// <summary>
		/// A product must match one of the ids; an empty list passes an empty OR to the builder.
		/// </summary>
		protected virtual IQuery MakeProductClause(List<Guid> allowedProductIds)
		{
			List<IQuery> queries = allowedProductIds.Select(guid => MakeFieldQuery("productid", guid.ToString().ToLower())).ToList();

			return MakeBooleanQuery(queries, Operation.Or);
		}

		/// <summary>
		/// With no search text and sub-categories off, only products directly in the category match
		/// ("categories"); otherwise "categorytree" is used. Guid.Empty means no category clause.
		/// </summary>
		protected virtual IQuery MakeCategoryClause(string searchCriteria, Guid categoryId)
		{
			IQuery categoryClause = null;
			if (categoryId != Guid.Empty)
			{
				if (searchCriteria.IsBlank() && !IncludeSubCategoriesInCategorySearch)
				{
					categoryClause = MakeFieldQuery("categories", categoryId.ToString().ToUpper(), FieldMatch.Prefix);
				}
				else
				{
					categoryClause = MakeFieldQuery("categorytree", categoryId.ToString().ToUpper(), FieldMatch.Prefix);
				}
			}

			return categoryClause;
		}

		protected virtual IQuery MakePriceRangeQuery(decimal? minPrice, decimal? maxPrice, List<int> priceFilters)
		{
			// Discrete price buckets take priority, and when any are given, minPrice and maxPrice
			// are ignored. The buckets are ORed as exact matches on pricefacet.
			if (priceFilters != null && priceFilters.Count > 0)
			{
				List<IQuery> queries = new List<IQuery>();
				foreach (int price in priceFilters)
				{
					queries.Add(MakeFieldQuery("pricefacet", price.ToString(CultureInfo.InvariantCulture)));
				}
				return MakeBooleanQuery(queries, Operation.Or);
			}

			if (!minPrice.HasValue && !maxPrice.HasValue)
			{
				return null;
			}

			// A missing bound defaults, so a minimum of 25 with no maximum searches 25 to
			// 1,000,000.
			decimal min = minPrice.HasValue ? minPrice.Value : 0;
			decimal max = maxPrice.HasValue ? maxPrice.Value : 1000000; // set maximum at one million

			return MakeNumericRangeQuery("price", min, max);
		}

		/// <summary>
		/// Builds the query that checks whether a product name is visible to the current customer.
		/// It uses the same website, language, customer, restriction and custom clauses as a
		/// search, but no category or price clause.
		/// </summary>
		public virtual IQuery IsProductVisibleQuery(string name, Guid? webSiteId=null)
		{
			var contextProvider = ContextProvider;

			Customer currentCustomer = contextProvider.CurrentCustomer;
			Customer currentShipTo = contextProvider.CurrentShipTo;

			IQuery nameQuery;
			if (!name.Contains(" "))
			{
				nameQuery = MakeFieldQuery("name", name.ToLower());
			}
			else
			{
				// Multi-word names need every word in the name field; RemoveEmptyEntries drops the
				// gaps left by repeated spaces.
				var words = name.ToLower().Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				var subQueries = words.Select(word => MakeFieldQuery("name", word)).ToList();
				nameQuery = MakeBooleanQuery(subQueries, Operation.And);
			}
			
			var restrictionClause = MakeRestrictionGroupClause(currentCustomer, currentShipTo);
			var websiteClause = MakeWebsiteClause(webSiteId);
			var languageClause = MakeLanguageClause();
			var customerProductClause = MakeCustomerProductClause(currentCustomer);
			var customClause = MakeCustomQuery(false);

			var queriesToReturn = new List<IQuery>{nameQuery};

			if (!ReferenceEquals(websiteClause, null))
				queriesToReturn.Add(websiteClause);

			if (!ReferenceEquals(languageClause, null))
				queriesToReturn.Add(languageClause);

			if (!ReferenceEquals(customerProductClause, null))
				queriesToReturn.Add(customerProductClause);

			if (!ReferenceEquals(restrictionClause, null))
				queriesToReturn.Add(restrictionClause);

			if (!ReferenceEquals(customClause, null))
				queriesToReturn.Add(customClause);

			return MakeBooleanQuery(queriesToReturn, Operation.And);
		}

		/// <summary>
		/// Hook that lets a subclass supply its own sort; a non-null result replaces the standard
		/// switch, and manualSort is passed back to the caller.
		/// </summary>
		protected virtual SortOrderField[] MakeCustomSortOrder(string sortBy, bool search, out bool manualSort)
		{
			manualSort = false;
			return null;
		}

		/// <summary>
		/// An empty sortBy is rewritten to "1" through the ref parameter, so the caller sees the
		/// sort actually used. priceSort is set only for "4" and "5", and SetResultSortOptions uses
		/// it.
		/// </summary>
		protected virtual SortOrderField[] GetSortOrder(ref string sortBy, bool search, out bool priceSort, out bool manualSort)
		{
			priceSort = false;
			if (string.IsNullOrEmpty(sortBy))
			{
				sortBy = "1";
			}

			SortOrderField[] sortOrder;

			SortOrderField[] customSortOrder = MakeCustomSortOrder(sortBy, search, out manualSort);
			if (customSortOrder != null)
				sortOrder = customSortOrder;
			else
			{
				// handle standard sorts too - because we're overwriting
				switch (sortBy)
				{
					case "1":
					// "8" and any unknown code get the same best-match ordering as "1".
					case "8":
						sortOrder = new[] { new SortOrderField("sortorder", true, false), new SortOrderField("SCORE", true, true), new SortOrderField("shortdescription_sort", false, false) };
						break;
					case "6":
						sortOrder = new[] { new SortOrderField("name", false, false) };
						break;
					case "7":
						sortOrder = new[] { new SortOrderField("name", false, true) };
						break;
					case "4":
						sortOrder = new[] { new SortOrderField("price", true, false), new SortOrderField("sortorder", true, false), new SortOrderField("shortdescription_sort", false, false) };
						priceSort = true;
						break;
					case "5":
						sortOrder = new[] { new SortOrderField("price", true, true), new SortOrderField("sortorder", true, false), new SortOrderField("shortdescription_sort", false, false) };
						priceSort = true;
						break;
					case "2":
						sortOrder = new[] { new SortOrderField("shortdescription_sort", false, false) };
						break;
					case "3":
						sortOrder = new[] { new SortOrderField("shortdescription_sort", false, true) };
						break;
					default:
						sortOrder = new[] { new SortOrderField("sortorder", true, false), new SortOrderField("SCORE", true, true), new SortOrderField("shortdescription_sort", false, false) };
						break;
				}
			}

			return sortOrder;
		}

		/// <summary>
		/// Engine-specific operations that concrete providers implement; every query in this class
		/// is composed through these builders.
		/// </summary>
		protected abstract List<CategoryFacetDto> RunFacetedCategoryQuery(IQuery query, object filter, Guid categoryId);

		protected abstract IQuery MakeFieldQuery(string field, string value, FieldMatch match = FieldMatch.All, bool not = false, float? boost = null);
		protected abstract IQuery MakeBooleanQuery(List<IQuery> subQueries, Operation operation);
		protected abstract IQuery MakeBooleanNotQuery(List<IQuery> subQueries, Operation operation);
		protected abstract IQuery MakeNotQuery(IQuery query);
		protected abstract IQuery MakeAllDocumentQuery();
		protected abstract IQuery MakeNumericRangeQuery(string field, decimal? min, decimal? max);
		protected abstract IQuery MakeFuzzyQuery(string field, string value, float? boost);

		/// <summary>
		/// Public entry points that concrete providers implement on top of the query builders
		/// above.
		/// </summary>
		public abstract IProductSearchResult GetSearchResults(IProductSearchParameter parameter);
		public abstract IProductSearchResult GetAutocompleteSearchResults(string searchCriteria, int maximumNumber, Guid? categoryId = null);
		public abstract bool? IsProductVisible(string name, Guid? webSiteId = null);
	}
}
