/*
 * Prepares the product SQL for the Version 1 path at order 200. It normalises the custom field
 * list, formats the statement template with that list and the incremental filter, and can replace
 * two marker lines with purchase-history subqueries. On Version 2 it only checks that no custom
 * fields were supplied and leaves FormattedSqlStatement unset for
 * PerformIndexableProductsSqlQuery, which skips the SQL then.
 */
using System;
using System.Text.RegularExpressions;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Results;
using Jalnotec.Search.Elasticsearch.Helpers;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Pipes.GetIndexableProducts
{
    [Obsolete("Search Rebuild Version 1 is being retired and may be removed in a future major release. Refer to https://docs.vendor.example/add-a-custom-field-to-a-search-product-document for guidance on migrating extensions to Version 2.")]
    public sealed class CombineIndexableProductsSqlStatementParts : IPipe<GetIndexableProductsParameter, GetIndexableProductsResult>
    {
        #region Fields

        private readonly BoostingSettings _boostingSettings;

        #endregion

        #region Constructors

        public CombineIndexableProductsSqlStatementParts(BoostingSettings boostingSettings)
        {
            _boostingSettings = boostingSettings;
        }

        #endregion

        #region Properties

        public int Order => 200;

        #endregion

        #region Methods

        public GetIndexableProductsResult Execute(
            IUnitOfWork unitOfWork,
            GetIndexableProductsParameter parameter,
            GetIndexableProductsResult result)
        {
            // CustomFields must be non-null here, or Trim throws. A list without a leading comma
            // gets one, so "p.Foo" becomes ", p.Foo" and can follow the template's last column.
            result.CustomFields = result.CustomFields.Trim();
            if (!result.CustomFields.IsBlank() && !result.CustomFields.StartsWith(","))
            {
                result.CustomFields = ", " + result.CustomFields;
            }

            if (parameter.BuildVersion == BuildVersion.Version2)
            {
                if (!result.CustomFields.IsBlank())
                {
                    throw new NotSupportedException($"Search Build Version 2 does not support custom fields.");
                }

                return result;
            }

            // SqlStatement is a string.Format template in which {0} takes the custom fields and
            // {1} the incremental filter, so any literal braces in the SQL must be doubled.
            result.FormattedSqlStatement = string.Format(result.SqlStatement, result.CustomFields, result.IncrementalFilter);

            if (_boostingSettings.EnableBoostingByPurchaseHistory)
            {
                int months = _boostingSettings.LookbackMonthsForPurchaseHistoryBoosting;
                int threshold = _boostingSettings.FrequentlyPurchasedThreshold;

                // For products ordered within the last N months, the subquery groups by customer
                // and compares the count of joined order history lines with the threshold. For
                // example, with a threshold of 3, a customer with three lines is frequent and one
                // with two is less frequent. FOR XML PATH joins the ids with CHAR(255), which
                // ExtractList splits on. STUFF removes the leading separator, and when there are
                // no rows ISNULL gives ' ', which STUFF turns into ''.
                string GenerateQuery(string compareOperation, string paramName)
                {
                    return $@"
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
                }

                // Because .* does not cross newlines, each match is the whole line holding the
                // marker comment. Both lines are replaced only when each marker occurs exactly
                // once; otherwise the statement keeps its original lines.
                var frequentlyPurchasedProductsSelect = Regex.Matches(result.FormattedSqlStatement, ".*(--CustomersFrequentlyPurchased).*");
                var lessFrequentlyPurchasedProductsSelect = Regex.Matches(result.FormattedSqlStatement, ".*(--CustomersLessFrequentlyPurchased).*");

                if (frequentlyPurchasedProductsSelect.Count == 1 && lessFrequentlyPurchasedProductsSelect.Count == 1)
                {
                    result.FormattedSqlStatement = result.FormattedSqlStatement.Replace(frequentlyPurchasedProductsSelect[0].Value, GenerateQuery(">=", "CustomersFrequentlyPurchased"));
                    result.FormattedSqlStatement = result.FormattedSqlStatement.Replace(lessFrequentlyPurchasedProductsSelect[0].Value, GenerateQuery("<", "CustomersLessFrequentlyPurchased"));
                }
            }

            return result;
        }

        #endregion
    }
}
