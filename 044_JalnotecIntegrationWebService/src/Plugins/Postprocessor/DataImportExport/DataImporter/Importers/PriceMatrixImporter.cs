/*
 * Imports price matrix rows whose key extends the base key values with a customer part, a product
 * part and an activation date. GetProperties turns the customer and product columns into
 * customerKeyPart and productKeyPart, each either copied verbatim or resolved to a record Id. It
 * fills a blank activateOn with the current time and removes the consumed columns before the base
 * importer sees the rest. GetKeyValues reads those three entries back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Importers
{
    [DependencyName("PriceMatrix")]
    public class PriceMatrixImporter : DefaultImporter
    {
        public PriceMatrixImporter(IUnitOfWorkFactory unitOfWorkFactory, IEntityDefinitionHelper entityDefinitionHelper, IEntityValidator entityValidator, IDataContentHelper dataContentHelper)
            : base(unitOfWorkFactory, entityDefinitionHelper, entityValidator, dataContentHelper)
        {
        }

        /// <summary>
        /// Customer and Product are exempted from validation in addition to the base list;
        /// GetProperties resolves these columns itself.
        /// </summary>
        public override IEnumerable<string> GetColumnsToSkipValidation()
        {
            var list = base.GetColumnsToSkipValidation().ToList();

            list.Add("Customer");
            list.Add("Product");
            return list;
        }

        /// <summary>
        /// Returns the trimmed cell, or an empty string when the label is absent or the value is
        /// blank, so callers never get null.
        /// </summary>
        protected virtual string GetCellValue(string label, Dictionary<string, string> spreadsheetProperties)
        {
            var cellValue = string.Empty;
            if (spreadsheetProperties.TryGetValue(label, out cellValue) && !cellValue.IsBlank())
            {
                return cellValue.Trim();
            }
            return string.Empty;
        }

        /// <summary>
        /// Appends three values in a fixed order, using the internal names GetProperties writes. A
        /// missing activateOn becomes an empty string, which makes DateTimeOffset.Parse throw
        /// FormatException.
        /// </summary>
        protected override object[] GetKeyValues(string entityName, IEnumerable<string> naturalKeys, Dictionary<string, string> spreadsheetValues)
        {
            var keyValues = base.GetKeyValues(entityName, naturalKeys, spreadsheetValues).ToList();
            keyValues.Add(this.GetCellValue("customerKeyPart", spreadsheetValues));
            keyValues.Add(this.GetCellValue("productKeyPart", spreadsheetValues));
            keyValues.Add(DateTimeOffset.Parse(GetCellValue("activateOn", spreadsheetValues)));
            return keyValues.ToArray();
        }

        protected override Dictionary<string, string> GetProperties(string entityName, Dictionary<string, string> spreadsheetProperties)
        {
            var properties = new Dictionary<string, string>();
            var label = string.Empty;
            // An explicit Customer Key Part is used as written, even when blank. Otherwise the
            // customer number is resolved to an Id. Only when that number is blank is Customer
            // Price Code taken verbatim.
            if (spreadsheetProperties.ContainsKey("Customer Key Part"))
            {
                label = this.GetCellValue("Customer Key Part", spreadsheetProperties);
            }
            else
            {
                label = this.GetCellValue("Customer.Customer Number", spreadsheetProperties);
                if (label.IsBlank())
                {
                    label = this.GetCellValue("Customer Price Code", spreadsheetProperties);
                }
                else
                {
                    // One part, as in C1, looks up the bill-to customer C1; C1:2 calls
                    // GetByNumberSequence with C1 and 2, and any further parts are ignored.
                    var parts = label.Split(':');
                    var customer = parts.Length == 1 ? UnitOfWork.GetTypedRepository<ICustomerRepository>().GetBillToByNumber(parts[0]) : UnitOfWork.GetTypedRepository<ICustomerRepository>().GetByNumberSequence(parts[0], parts[1]);
                    if (customer != null)
                    {
                        label = customer.Id.ToString();
                    }
                    else
                    {
                        throw new DataException($"Customer with value {label} was not found.");
                    }
                }

            }

            properties.Add("customerKeyPart", label);
            // Every Customer-prefixed column, including the key part and price code, is dropped so
            // the base importer does not map it again.
            var propertiesToRemove = spreadsheetProperties.Where(o => o.Key.StartsWith("Customer", StringComparison.OrdinalIgnoreCase)).ToArray();
            this.RemovePropertiesFromCollection(propertiesToRemove, spreadsheetProperties);

            // Same precedence as for customer, except that the product number is resolved through
            // the Product natural key.
            if (spreadsheetProperties.ContainsKey("Product Key Part"))
            {
                label = this.GetCellValue("Product Key Part", spreadsheetProperties);
            }
            else
            {
                label = this.GetCellValue("Product.Product Number", spreadsheetProperties);
                if (label.IsBlank())
                {
                    label = this.GetCellValue("Product Price Code", spreadsheetProperties);
                }
                else
                {
                    var product = UnitOfWork.GetRepository<Product>().GetByNaturalKey(label);
                    if (product != null)
                    {
                        label = product.Id.ToString();
                    }
                    else
                    {
                        throw new DataException($"Product with value {label} was not found.");
                    }
                }
            }

            properties.Add("productKeyPart", label);
            propertiesToRemove = spreadsheetProperties.Where(o => o.Key.StartsWith("Product", StringComparison.OrdinalIgnoreCase)).ToArray();
            this.RemovePropertiesFromCollection(propertiesToRemove, spreadsheetProperties);
            var activateOnLabel = this.EntityDefinitionHelper.GetPropertyLabel(entityName, "ActivateOn");
            label = this.GetCellValue(activateOnLabel, spreadsheetProperties);

            if (label.IsBlank())
            {
                // Written in the current culture, which DateTimeOffset.Parse in GetKeyValues also
                // uses when reading it back.
                label = DateTimeOffset.Now.ToString();
            }

            properties.Add("activateOn", label);
            // This is a prefix match, so any column whose label starts with the ActivateOn label
            // is removed too.
            propertiesToRemove = spreadsheetProperties.Where(o => o.Key.StartsWith(activateOnLabel, StringComparison.OrdinalIgnoreCase)).ToArray();
            this.RemovePropertiesFromCollection(propertiesToRemove, spreadsheetProperties);

            foreach (var property in base.GetProperties(entityName, spreadsheetProperties))
            {
                properties.Add(property.Key, property.Value);
            }

            return properties;
        }
    }
}
