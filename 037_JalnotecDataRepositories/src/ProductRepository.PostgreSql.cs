/*
 * Builds and runs the product-data read for a provider other than SQL Server.
 * GetProductDataStatements yields one SELECT per result set, in a fixed order shaped by the
 * parameter's flags. RunGetProductData joins those statements into one command, binds the shared
 * parameters and hands the open reader to a callback. The callback must step through the result
 * sets in exactly the order they were yielded, because adding, removing or reordering a statement
 * shifts every later set. The connection and reader live only as long as the callback runs.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Linq;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Data.Repositories.Parameters;

    /// <summary>
    /// The GetProductData procedure is SQL Server's: on another provider the same result sets, in the
    /// same order and for the same flags, come from one batch of statements.
    /// </summary>
    public partial class ProductRepository
    {
        private const string Ids = "(SELECT unnest(@ProductIds))";

        /// <summary>
        /// Selects the style parents of the requested products, skipping products with no parent.
        /// Variant traits and parent products both use it.
        /// </summary>
        private const string Parents = "(SELECT StyleParentId FROM Product WHERE Id = ANY(@ProductIds) AND StyleParentId IS NOT NULL)";

        /// <summary>
        /// The reader is disposed as soon as read returns, so read must take everything it needs
        /// before returning.
        /// </summary>
        private static void RunGetProductData(GetProductDataParameter parameter, Action<DbDataReader> read)
        {
            using (var connection = DbConnectionFactory.Create(ConnectionStringProvider.Current.ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    // Statements joined by semicolons run as one batch, and the reader then moves
                    // through their result sets in this order.
                    command.CommandText = string.Join(";\n", GetProductDataStatements(parameter));
                    command.CommandTimeout = 90;
                    DbConnectionFactory.AddParameter(command, "ProductIds", parameter.ProductIds.ToArray());
                    DbConnectionFactory.AddParameter(command, "LanguageId", parameter.LanguageId);
                    // Ship-to comes first, then bill-to, and missing ones are dropped. For
                    // example, a null ship-to and a bill-to of B give [B]. The order drives the
                    // customer-product pick below.
                    DbConnectionFactory.AddParameter(command, "CustomerIds", new[] { parameter.ShipToId, parameter.BillToId }.Where(o => o.HasValue).Select(o => o.Value).ToArray());
                    // A null category is bound as Guid.Empty, so the parameter always carries a
                    // Guid value.
                    DbConnectionFactory.AddParameter(command, "CategoryId", (object)parameter.CategoryId ?? Guid.Empty);
                    // One timestamp is taken before the batch runs, so every active-window check
                    // in the batch compares against the same instant.
                    DbConnectionFactory.AddParameter(command, "Now", DateTimeOffset.Now);
                    using (var reader = command.ExecuteReader())
                    {
                        read(reader);
                    }
                }
            }
        }

        private static IEnumerable<string> GetProductDataStatements(GetProductDataParameter parameter)
        {
            var products = "SELECT * FROM Product WHERE Id = ANY(@ProductIds)";
            // Unless hidden products are requested, only products whose window contains now are
            // kept: ActivateOn must be at or before now, and DeactivateOn must be unset or later.
            yield return parameter.GetHiddenProducts ? products : products + " AND ActivateOn <= @Now AND (DeactivateOn IS NULL OR DeactivateOn > @Now)";
            // The first four sets are always present, so reading code can rely on their positions.
            yield return "SELECT * FROM ProductUnitOfMeasure WHERE ProductId IN " + Ids;
            yield return "SELECT * FROM ProductKitSection WHERE ProductId IN " + Ids;
            // Options are matched through their section's product, not through their own optional
            // ProductId.
            yield return "SELECT o.* FROM ProductKitSectionOption o JOIN ProductKitSection s ON s.Id = o.ProductKitSectionId WHERE s.ProductId IN " + Ids;
            if (parameter.GetBrands)
            {
                yield return "SELECT * FROM Brand WHERE Id IN (SELECT BrandId FROM Product WHERE Id = ANY(@ProductIds))";
            }

            if (parameter.GetProductLines)
            {
                yield return "SELECT * FROM ProductLine WHERE Id IN (SELECT ProductLineId FROM Product WHERE Id = ANY(@ProductIds))";
            }

            // With CustomerIds [S, B], a product that has rows for both customers returns only S's
            // row, because array_position ranks S first. A product with only B's row returns that
            // row.
            if (parameter.GetCustomerProducts)
            {
                // One a product: the ship-to's before the bill-to's.
                yield return "SELECT DISTINCT ON (ProductId) * FROM CustomerProduct WHERE ProductId IN " + Ids + " AND CustomerId = ANY(@CustomerIds) ORDER BY ProductId, array_position(@CustomerIds, CustomerId)";
            }

            if (parameter.GetContent)
            {
                yield return "SELECT * FROM Content WHERE ContentManagerId IN (SELECT ContentManagerId FROM Product WHERE Id = ANY(@ProductIds))";
            }

            if (parameter.GetImages)
            {
                yield return "SELECT * FROM ProductImage WHERE ProductId IN " + Ids;
            }

            if (parameter.GetDocuments)
            {
                yield return "SELECT * FROM Document WHERE ParentId IN " + Ids;
            }

            if (parameter.GetSpecifications)
            {
                // Only active specifications are read, and the second statement then reads the
                // content of those same active specifications.
                yield return "SELECT * FROM Specification WHERE ProductId IN " + Ids + " AND IsActive";
                yield return "SELECT * FROM Content WHERE ContentManagerId IN (SELECT ContentManagerId FROM Specification WHERE ProductId IN " + Ids + " AND IsActive)";
            }

            if (parameter.GetProperties)
            {
                yield return "SELECT * FROM CustomProperty WHERE ParentId IN " + Ids;
            }

            if (parameter.GetWarehouses)
            {
                yield return "SELECT * FROM ProductWarehouse WHERE ProductId IN " + Ids;
                // Custom properties of the product-warehouse rows come next, then the warehouses
                // those rows point to.
                yield return "SELECT * FROM CustomProperty WHERE ParentId IN (SELECT Id FROM ProductWarehouse WHERE ProductId IN " + Ids + ")";
                yield return "SELECT * FROM Warehouse WHERE Id IN (SELECT WarehouseId FROM ProductWarehouse WHERE ProductId IN " + Ids + ")";
            }

            // Each filter flag adds one AND clause, so when several flags are set an attribute
            // type must meet all of them.
            if (parameter.GetAttributes)
            {
                // The columns in AttributeFields' order; the type's order within the category when one is given.
                yield return "SELECT pav.ProductId, t.Id, t.Name, t.Label, t.IsFilter, t.IsComparable, t.IsSearchable, t.IncludeOnProduct, v.Id, v.Value, v.SortOrder, cat.SortOrder" +
                    " FROM ProductAttributeValue pav JOIN AttributeValue v ON v.Id = pav.AttributeValueId JOIN AttributeType t ON t.Id = v.AttributeTypeId" +
                    " LEFT JOIN CategoryAttributeType cat ON cat.AttributeTypeId = t.Id AND cat.CategoryId = @CategoryId" +
                    " WHERE pav.ProductId IN " + Ids + " AND t.IsActive AND v.IsActive" +
                    (parameter.FilterForIsFilterAttributes ? " AND t.IsFilter" : string.Empty) +
                    (parameter.FilterForIsComparableAttributes ? " AND t.IsComparable" : string.Empty) +
                    (parameter.FilterForIncludeOnProductAttributes ? " AND t.IncludeOnProduct" : string.Empty);
            }

            if (parameter.GetVariantTraits)
            {
                // Style classes come from both the requested products and their parents, so a
                // variant's traits are returned whether the class sits on the variant or on its
                // parent.
                var styleClasses = "(SELECT StyleClassId FROM Product WHERE Id = ANY(@ProductIds) OR Id IN " + Parents + ")";
                yield return "SELECT * FROM StyleTrait WHERE StyleClassId IN " + styleClasses;
                yield return "SELECT * FROM StyleTraitValue WHERE StyleTraitId IN (SELECT Id FROM StyleTrait WHERE StyleClassId IN " + styleClasses + ")";
            }

            if (parameter.GetChildTraitValues)
            {
                // Returns the trait values assigned to each requested product. ProductId comes
                // first so the rows can be grouped per product.
                yield return "SELECT p.ProductId, v.Id, v.StyleTraitId, v.Value, v.Description FROM StyleTraitValueProduct p JOIN StyleTraitValue v ON v.Id = p.StyleTraitValueId WHERE p.ProductId IN " + Ids;
            }

            if (parameter.GetPersonalizationPersonaIds)
            {
                // Returns the persona ids of every category holding any requested product.
                // Repeated ids are not removed.
                yield return "SELECT PersonaId FROM CategoryPersona WHERE CategoryId IN (SELECT CategoryId FROM CategoryProduct WHERE ProductId IN " + Ids + ")";
            }

            if (parameter.GetParentProducts)
            {
                yield return "SELECT * FROM Product WHERE Id IN " + Parents;
            }

            if (parameter.GetVendors)
            {
                yield return "SELECT * FROM Vendor WHERE Id IN (SELECT VendorId FROM Product WHERE Id = ANY(@ProductIds))";
            }

            if (parameter.GetBadges)
            {
                yield return "SELECT * FROM BadgeProduct WHERE ProductId IN " + Ids;
                // Badge links are not filtered by date. Badges themselves are kept only when each
                // end of their window is unset or satisfied by now.
                yield return "SELECT * FROM Badge WHERE Id IN (SELECT BadgeId FROM BadgeProduct WHERE ProductId IN " + Ids + ") AND (ActivateOn IS NULL OR ActivateOn <= @Now) AND (DeactivateOn IS NULL OR DeactivateOn > @Now)";
            }

            if (parameter.GetRuleManager)
            {
                // This RuleManagerId subquery is shared by both rule statements.
                var ruleManagers = "(SELECT RuleManagerId FROM Product WHERE Id = ANY(@ProductIds))";
                yield return "SELECT * FROM RuleManager WHERE Id IN " + ruleManagers;
                yield return "SELECT * FROM RuleClause WHERE RuleManagerId IN " + ruleManagers;
            }

            // Always the last set, whatever the flags. It is limited to the requested language and
            // to rows whose ParentId is a requested product.
            yield return "SELECT * FROM TranslationProperty WHERE LanguageId = @LanguageId AND ParentId IN " + Ids;
        }
    }
}
