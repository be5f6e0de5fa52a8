/*
 * Joins the collected SQL parts of the Version 1 product index query into one statement. It can
 * also splice in purchase-history boosting subqueries. For Version 2 it only checks that no custom
 * fields were supplied.
 */
using System.Text.RegularExpressions;

using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Results;
using System;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Pipes.GetIndexableProducts;

[Obsolete("Search Rebuild Version 1 is being retired and may be removed in a future major release. Refer to https://docs.example/commerce/b2b/docs/add-a-custom-field-to-a-search-product-document for guidance on migrating extensions to Version 2.")]
public sealed class CombineSearchIndexableProductsSqlStatementParts(BoostingSettings boostingSettings) : IPipe<GetSearchIndexableProductsParameter, GetSearchIndexableProductsResult>
{
	public int Order => 200;

	public GetSearchIndexableProductsResult Execute(IUnitOfWork unitOfWork, GetSearchIndexableProductsParameter parameter, GetSearchIndexableProductsResult result)
	{
		// Normalises custom fields so they can follow the fixed column list. For example, " p.Foo
		// " becomes ", p.Foo", while ",p.Foo" stays as is.
		result.CustomFields = result.CustomFields.Trim();

		if (!result.CustomFields.IsBlank() && !result.CustomFields.StartsWith(","))
		{
			result.CustomFields = ", " + result.CustomFields;
		}

		// Version 2 builds no SQL here, so any non-blank custom field throws instead of being
		// silently dropped.
		if (parameter.BuildVersion == BuildVersion.Version2)
		{
			if (!result.CustomFields.IsBlank())
			{
				throw new NotSupportedException("Search Build Version 2 does not currently support custom fields.");
			}

			return result;
		}

		// SqlStatement is expected to hold {0} for the custom fields and {1} for the incremental
		// filter.
		result.FormattedSqlStatement = string.Format(result.SqlStatement, result.CustomFields, result.IncrementalFilter);

		if (boostingSettings.EnableBoostingByPurchaseHistory)
		{
			var months = boostingSettings.LookbackMonthsForPurchaseHistoryBoosting;
			var threshold = boostingSettings.FrequentlyPurchasedThreshold;

			// Builds a column listing the Ids of customers whose order lines for this product,
			// within the lookback months, compare to the threshold. Ids are joined with CHAR(255)
			// through FOR XML PATH, STUFF strips the leading separator, and ISNULL gives ' ' when
			// none match. With threshold 3, a customer with 4 lines goes in the >= list and one
			// with 2 goes in the < list.
			string GenerateQuery(string compareOperation, string paramName)
			{
				return
					$@"
                    STUFF(
                        ISNULL(
                            (SELECT
                                CHAR(255) + CAST(c.Id AS NVARCHAR(40)) AS [text()]
                            FROM dbo.OrderHistory oh
                            JOIN dbo.OrderHistoryLine ohl ON oh.Id = ohl.OrderHistoryId
                            JOIN dbo.Customer c ON c.CustomerNumber = oh.CustomerNumber
                            WHERE ohl.ProductERPNumber = p.ERPNumber AND DATEADD(month, -{months}, GETDATE()) < oh.OrderDate
                            GROUP BY c.Id
                            HAVING COUNT(*) {compareOperation} {threshold}
                            FOR XML PATH ('')),
                        ' '),
                    1, 1, '') AS {paramName},";
			};

			// Without Singleline, .* stops at line breaks, so each match is the whole line holding
			// the marker comment.
			var matches = Regex.Matches(result.FormattedSqlStatement, @".*(--CustomersFrequentlyPurchased).*");
			var lessThanMatches = Regex.Matches(result.FormattedSqlStatement, @".*(--CustomersLessFrequentlyPurchased).*");
			// Replacement happens only when each marker appears exactly once; otherwise the
			// formatted statement is left without boosting columns.
			if (matches.Count == 1 && lessThanMatches.Count == 1)
			{
				result.FormattedSqlStatement = result.FormattedSqlStatement.Replace(matches[0].Value, GenerateQuery(">=", "CustomersFrequentlyPurchased"));
				result.FormattedSqlStatement = result.FormattedSqlStatement.Replace(lessThanMatches[0].Value, GenerateQuery("<", "CustomersLessFrequentlyPurchased"));
			}
		}

		return result;
	}
}
