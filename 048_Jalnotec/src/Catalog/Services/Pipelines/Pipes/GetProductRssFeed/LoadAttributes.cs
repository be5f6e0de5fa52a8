/*
 * Builds, for one website, a lookup from product id to the feed attributes to print for that
 * product, reading only attribute types named in the ProductRssFeedAttributesToInclude setting.
 * One query, shaped for SQL Server or for PostgreSQL, returns one row per product, attribute name
 * and value for products in a category of the website in result.CurrentWebsiteId. That id is set
 * by PopulateCurrentWebsiteFields, whose Order of 400 is below this pipe's 600. The rows are
 * grouped once by product and once by style parent, and the parent groups are laid over the first.
 * Both return paths give a dictionary, so result.AttributeLookup is never null after this pipe.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Logging;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetProductRssFeed
{
    public sealed class LoadAttributes : IPipe<GetProductRssFeedParameter, GetProductRssFeedResult>
    {
        private readonly ProductRecommendationSettings productRecommendationSettings;

        public LoadAttributes(ProductRecommendationSettings productRecommendationSettings)
        {
            this.productRecommendationSettings = productRecommendationSettings;
        }

        /// <summary>
        /// Order 600 is the highest of the GetProductRssFeed pipes in this group, which run from
        /// 300 to 600.
        /// </summary>
        public int Order
        {
            get { return 600; }
        }

        public GetProductRssFeedResult Execute(IUnitOfWork unitOfWork, GetProductRssFeedParameter parameter, GetProductRssFeedResult result)
        {
            result.AttributeLookup = LoadAttributeLookup(unitOfWork, result);

            return result;
        }

        /// <summary>
        /// Wraps the names as a SQL Server table-valued parameter of type dbo.NVarChar450Set, with
        /// one "String" column and one row per name. The query joins on ati.String, so the column
        /// name must stay "String".
        /// </summary>
        private IDbDataParameter GetAttributesToIncludeParameter(IEnumerable<string> attributesToInclude)
        {
            var table = new DataTable();
            table.Columns.Add("String", typeof(string));
            foreach (var att in attributesToInclude)
            {
                table.Rows.Add(att);
            }

            return new SqlParameter("@attributesToInclude", SqlDbType.Structured)
            {
                Value = table,
                TypeName = "dbo.NVarChar450Set"
            };
        }

        // SUPPRESSONE: MethodLength
        private Dictionary<Guid, List<ProductRssFeedAttribute>> LoadAttributeLookup(IUnitOfWork unitOfWork, GetProductRssFeedResult result)
        {
            try
            {
                // The setting is split on commas without trimming. "Color,Size" gives two names,
                // and each must equal an AttributeType.Name exactly for the join or IN list to
                // match.
                var attributesToInclude = productRecommendationSettings.ProductRssFeedAttributesToInclude.Split(',').ToList();
                // The join to the table parameter keeps only the included attribute types. EXISTS
                // keeps products linked to at least one category of the website without repeating
                // a row for each such category.
                var sql = @"SELECT p.Id ProductId, p.StyleParentId ParentId, at.Name, av.Value
                        FROM ProductAttributeValue as pav
                        JOIN Product p on pav.ProductId = p.Id
                        JOIN AttributeValue av on av.Id = pav.AttributeValueId
                        JOIN AttributeType at on at.Id = av.AttributeTypeId
                        JOIN @attributesToInclude ati on at.Name = ati.String
                        WHERE EXISTS (
                              SELECT cp.ProductId, cp.CategoryId, c.WebSiteId, c.Id, w.Id
                              FROM CategoryProduct AS cp, Category AS c, Website AS w
                              WHERE cp.ProductId = p.Id
                                    AND c.Id = cp.CategoryId
                                    AND w.Id = c.WebSiteId
                                    AND w.Id = @websiteId
                               )";

                var parameters = new Collection<IDbDataParameter>
                {
                    new SqlParameter("@websiteId", result.CurrentWebsiteId)
                };
                if (!DbConnectionFactory.IsSqlServer)
                {
                    // PostgreSQL has no table-valued parameter: the names are one parameter each.
                    var names = attributesToInclude.Select((name, index) => new SqlParameter("@attribute" + index, name)).ToList();
                    names.ForEach(parameters.Add);
                    // Each name becomes its own numbered parameter, so "Color,Size" yields
                    // @attribute0 and @attribute1 and the clause reads IN
                    // (@attribute0,@attribute1). The quoted aliases keep the mixed case that
                    // PostgreSQL would otherwise fold to lower case.
                    sql = $@"SELECT p.Id AS ""ProductId"", p.StyleParentId AS ""ParentId"", at.Name AS ""Name"", av.Value AS ""Value""
                        FROM ProductAttributeValue as pav
                        JOIN Product p on pav.ProductId = p.Id
                        JOIN AttributeValue av on av.Id = pav.AttributeValueId
                        JOIN AttributeType at on at.Id = av.AttributeTypeId
                        WHERE at.Name IN ({string.Join(",", names.Select(o => o.ParameterName))})
                        AND EXISTS (
                              SELECT 1 FROM CategoryProduct AS cp, Category AS c
                              WHERE cp.ProductId = p.Id AND c.Id = cp.CategoryId AND c.WebSiteId = @websiteId
                               )";
                }
                else
                {
                    parameters.Add(GetAttributesToIncludeParameter(attributesToInclude));
                }

                var items = unitOfWork.DataProvider.SqlQuery<ProductAttributeValueDto>(sql, parameters).ToList();
                // Gives one entry per product, built from its own rows. Spaces are removed from
                // the attribute name, so "Screen Size" becomes "ScreenSize", and Distinct drops
                // repeats as ProductRssFeedAttribute's equality defines them.
                var attributes = items.GroupBy(pav => pav.ProductId)
                    .ToDictionary(
                        k => k.Key,
                        v => v.Select(pav => new ProductRssFeedAttribute(pav.Name.Replace(" ", string.Empty), pav.Value)).Distinct().ToList());

                // Groups the rows of style children by parent id. Repeated (name, value) pairs are
                // collapsed, then only names with a single value across all children are kept.
                // Children with Material "Cotton" and "Cotton" give the parent Material Cotton,
                // while Color "Red" and "Blue" give it no Color entry.
                var variantAttributes = items.Where(x => x.ParentId.HasValue).GroupBy(pav => pav.ParentId)
                    .ToDictionary(
                        k => k.Key.GetValueOrDefault(),
                        v => v.GroupBy(pav => new ValueTuple<string, string>(pav.Name, pav.Value)).Select(g => g.First())
                            .GroupBy(pav => pav.Name).Where(g => g.Count() == 1).Select(pav => new ProductRssFeedAttribute(pav.First().Name.Replace(" ", string.Empty), pav.First().Value))
                            .ToList());

                var allAttributes = new Dictionary<Guid, List<ProductRssFeedAttribute>>();

                foreach (var kvp in attributes)
                {
                    AddOrUpdate(allAttributes, kvp.Key, kvp.Value);
                }

                // Parent entries are applied after the products' own lists, and AddOrUpdate
                // replaces rather than merges. A style parent with its own attribute rows
                // therefore ends with only the list its children share.
                foreach (var kvp in variantAttributes)
                {
                    AddOrUpdate(allAttributes, kvp.Key, kvp.Value);
                }

                return allAttributes;
            }
            catch (Exception ex)
            {
                // Any failure in the query or the grouping is logged with its full text, and an
                // empty lookup is returned.
                LogHelper.For(this).Error($"Error occured while generating Product RSS feed (LoadAttributes()): {ex}");
                return new Dictionary<Guid, List<ProductRssFeedAttribute>>();
            }
        }

        /// <summary>
        /// Sets dictionary[key] to value, replacing any list already there, so the later call wins.
        /// </summary>
        private static void AddOrUpdate(Dictionary<Guid, List<ProductRssFeedAttribute>> dictionary, Guid key, List<ProductRssFeedAttribute> value)
        {
            if (dictionary.ContainsKey(key))
            {
                dictionary[key] = value;
            }
            else
            {
                dictionary.Add(key, value);
            }
        }
    }
}
