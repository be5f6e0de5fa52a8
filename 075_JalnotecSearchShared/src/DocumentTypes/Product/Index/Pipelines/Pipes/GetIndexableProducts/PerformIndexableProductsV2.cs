/*
 * Produces the indexable products for Version 2 builds. It reads products and languages from the
 * database and emits one indexable product per product and language, honouring the incremental
 * flag and any language restriction. Purchase-history boosting settings are captured at
 * construction.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Results;
using System.Collections.Generic;
using Models = Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Pipes.GetIndexableProducts;

public sealed class PerformIndexableProductsV2 : IPipe<GetSearchIndexableProductsParameter, GetSearchIndexableProductsResult>
{
	private readonly bool boostByHistory;
	private readonly int lookbackMonthsForPurchaseHistoryBoosting;
	private readonly int frequentlyPurchasedThreshold;

	private readonly IConnectionStringProvider connectionStringProvider;

	public PerformIndexableProductsV2(BoostingSettings boostingSettings, IConnectionStringProvider connectionStringProvider)
	{
		// When boosting is off, both numeric settings stay 0, and that 0 lookback is what
		// ReadFromDatabase receives.
		if (boostingSettings.EnableBoostingByPurchaseHistory)
		{
			this.boostByHistory = true;
			this.lookbackMonthsForPurchaseHistoryBoosting = boostingSettings.LookbackMonthsForPurchaseHistoryBoosting;
			this.frequentlyPurchasedThreshold = boostingSettings.FrequentlyPurchasedThreshold;
		}

		this.connectionStringProvider = connectionStringProvider;
	}

	public int Order => 400;

	public GetSearchIndexableProductsResult Execute(IUnitOfWork unitOfWork, GetSearchIndexableProductsParameter parameter, GetSearchIndexableProductsResult result)
	{
		// Other build versions leave the result untouched for other pipes.
		if (parameter.BuildVersion != BuildVersion.Version2)
		{
			return result;
		}

		// Log messages are discarded.
		var logger = new Logger(_ =>
		{
		});

		// The iterator is lazy, so the database read runs when IndexableProducts is first
		// enumerated, not inside Execute, and runs again on each new enumeration.
		result.IndexableProducts = this.BuildBackwardCompatibleResults(
			logger,
			this.connectionStringProvider.ConnectionString,
			isIncremental: parameter.IsIncremental,
			languageCodes: parameter.LanguageCodes?.ToList());

		return result;
	}

	private IEnumerable<SearchIndexableProduct> BuildBackwardCompatibleResults(
		Logger logger,
		string connectionString,
		bool isIncremental,
		IEnumerable<string>? languageCodes = null)
	{
		var (products, languages) = Models.Product.ReadFromDatabase(logger, connectionString, this.lookbackMonthsForPurchaseHistoryBoosting);

		foreach (var product in products)
		{
			// Incremental runs skip every product whose status is not Pending.
			if (isIncremental && product.IndexStatus != IndexStatus.Pending)
			{
				continue;
			}

			// A null code list keeps all languages. For example, 2 products and 3 languages yield
			// 6 items, or 2 if only one code is given.
			foreach (var language in languages.Where(x => languageCodes?.Contains(x.LanguageCode) ?? true))
			{
				var indexableProduct = new SearchIndexableProduct(
					product,
					language,
					this.frequentlyPurchasedThreshold);

				// With boosting off, both customer lists are blanked to empty strings whatever the
				// constructor computed.
				if (!this.boostByHistory)
				{
					indexableProduct.CustomersFrequentlyPurchased = string.Empty;
					indexableProduct.CustomersLessFrequentlyPurchased = string.Empty;
				}

				yield return indexableProduct;
			}
		}
	}
}
