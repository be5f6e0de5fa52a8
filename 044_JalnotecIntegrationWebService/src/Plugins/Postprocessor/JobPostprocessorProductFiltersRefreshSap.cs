/*
 * Refreshes attribute data from an imported DataSet: tables whose name starts with "1" create
 * missing attribute types and category-attribute links, and tables starting with "2" create
 * missing attribute values and add or remove them on products. Each refresh loads the current
 * entities into lists once, matches rows to them by name, inserts what is missing and appends it
 * to the list so later rows reuse it, then saves. Each refresh runs two passes over the same rows
 * with a save between, so the second pass can link entities the first pass created. Tables are
 * handled in DataSet order; every table is logged, and names with neither prefix are otherwise
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.Resources;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    [DependencyName("ProductFiltersRefreshSap")]
    public class JobPostprocessorProductFiltersRefreshSap : IJobPostprocessor
    {
        /// <summary>
        /// Obtained once in the constructor, so every table in every Execute call on this instance
        /// goes through the same unit of work.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;

        public JobPostprocessorProductFiltersRefreshSap(IUnitOfWorkFactory unitOfWorkFactory)
        {
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        /// <summary>
        /// Priority threshold for a new attribute type to become a filter; subclasses may override
        /// it.
        /// </summary>
        protected virtual int HighPriority => 5;

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            foreach (DataTable table in dataSet.Tables)
            {
                this.JobLogger.Info(LoggingMessages.FoundDataTable.FormatWith(new { table.TableName }));
                // The table kind is chosen by name prefix alone, e.g. a table named "2Values" goes
                // to ProductToAttributeValuesRefresh.
                if (table.TableName.StartsWith("1"))
                {
                    AttributeToCategoryRefresh(table);
                }
                else if (table.TableName.StartsWith("2"))
                {
                    ProductToAttributeValuesRefresh(table);
                }
            }
        }

        public void Cancel()
        {
        }

        protected virtual void AttributeToCategoryRefresh(DataTable dataTable)
        {
            List<Category> formerCategories = UnitOfWork.GetRepository<Category>().GetTable().ToList();
            List<AttributeType> formerAttributes = UnitOfWork.GetRepository<AttributeType>().GetTable().ToList();
            List<CategoryAttributeType> formerAttributeRelations = UnitOfWork.GetRepository<CategoryAttributeType>().GetTable().ToList();

            this.JobLogger.Info(LoggingMessages.StartingProcessAttributeTypes);

            foreach (DataRow row in dataTable.Rows)
            {
                string attributeName = row["Attribute"].ToString();
                // A priority that fails to parse, such as an empty cell, becomes 0, so a new type
                // gets neither flag; with the default threshold, 5 gives filter and comparable, 3
                // gives comparable only.
                int.TryParse(row["Priority"].ToString(), out int priority);
                // Names match ignoring case, so "Color" and "COLOR" share one type; an existing
                // type keeps its flags whatever priority the row carries.
                AttributeType attributeType = formerAttributes.FirstOrDefault(a => a.Name.Equals(attributeName, System.StringComparison.OrdinalIgnoreCase));
                if (attributeType == null)
                {
                    attributeType = new AttributeType
                    {
                        Name = attributeName,
                        Label = attributeName,
                        IsFilter = priority >= this.HighPriority,
                        IsComparable = priority > 0
                    };
                    UnitOfWork.GetRepository<AttributeType>().Insert(attributeType);
                    // Adding to the list lets a later row with the same name find this type
                    // instead of inserting a duplicate.
                    formerAttributes.Add(attributeType);
                }
            }
            // Attribute types are saved before the pass that links them to categories.
            UnitOfWork.Save();

            this.JobLogger.Info(LoggingMessages.FinishedProcessAttributeTypes);

            this.JobLogger.Info(LoggingMessages.StartingProcessCategoryAttributes);

            foreach (DataRow row in dataTable.Rows)
            {
                // Rows whose category or attribute isn't found by case-insensitive name are
                // skipped without logging.
                Category category = formerCategories.FirstOrDefault(c => c.Name.Equals(row["Category"].ToString(), System.StringComparison.OrdinalIgnoreCase));
                AttributeType attribute = formerAttributes.FirstOrDefault(f => f.Name.Equals(row["Attribute"].ToString(), System.StringComparison.OrdinalIgnoreCase));
                if (category != null && attribute != null)
                {
                    CategoryAttributeType relation = formerAttributeRelations.FirstOrDefault(c => c.Category.Equals(category) && c.AttributeType.Equals(attribute));
                    string isActive = row["Is Active"].ToString();
                    // Any "Is Active" value other than "F" in any case, including an empty one,
                    // counts as active; an existing link only gets its active flag changed and
                    // keeps its sort order.
                    if (relation == null)
                    {
                        relation = new CategoryAttributeType
                        {
                            Category = category,
                            AttributeType = attribute,
                            SortOrder = 0,
                            IsActive = !isActive.Equals("F", System.StringComparison.OrdinalIgnoreCase)
                        };
                        UnitOfWork.GetRepository<CategoryAttributeType>().Insert(relation);
                        formerAttributeRelations.Add(relation);
                    }
                    else
                    {
                        relation.IsActive = !isActive.Equals("F", System.StringComparison.OrdinalIgnoreCase);
                    }
                }
            }

            UnitOfWork.Save();

            this.JobLogger.Info(LoggingMessages.FinishedProcessCategoryAttributes);
        }

        protected virtual void ProductToAttributeValuesRefresh(DataTable dataTable)
        {
            List<AttributeType> formerAttributeTypes = UnitOfWork.GetRepository<AttributeType>().GetTable().ToList();
            List<AttributeValue> formerAttributeValues = UnitOfWork.GetRepository<AttributeValue>().GetTable().ToList();

            this.JobLogger.Info(LoggingMessages.StartingProcessAttributeValues);

            foreach (DataRow row in dataTable.Rows)
            {
                string attributeName = row["Attribute"].ToString();
                var attributeType = formerAttributeTypes.FirstOrDefault(f => f.Name.Equals(attributeName, System.StringComparison.OrdinalIgnoreCase));
                // Rows naming an attribute type not found in the list are skipped, so no value is
                // created for them.
                if (attributeType != null)
                {
                    string attributeValueName = row["Attribute Value"].ToString();
                    // Value match is case sensitive and scoped to the attribute type, so the same
                    // text under two attributes gets a value for each.
                    AttributeValue attributeValue = formerAttributeValues.FirstOrDefault(f => f.Value.Equals(attributeValueName) && Equals(f.AttributeType, attributeType));
                    if (attributeValue == null)
                    {
                        attributeValue = new AttributeValue
                        {
                            AttributeType = attributeType,
                            Value = attributeValueName,
                            SortOrder = 0
                        };
                        UnitOfWork.GetRepository<AttributeValue>().Insert(attributeValue);
                        formerAttributeValues.Add(attributeValue);
                    }
                }
            }

            // Values are saved before the pass that attaches them to products.
            UnitOfWork.Save();

            this.JobLogger.Info(LoggingMessages.FinishedProcessAttributeValues);

            this.JobLogger.Info(LoggingMessages.StartingProcessProductAttributeValues);

            foreach (DataRow row in dataTable.Rows)
            {
                string attributeValueName = row["Attribute Value"].ToString();
                var attributeType = formerAttributeTypes.FirstOrDefault(f => f.Name.Equals(row["Attribute"].ToString(), System.StringComparison.OrdinalIgnoreCase));
                // Uses the same case-sensitive, per-type match as the first pass; the null check
                // keeps a row with an unknown attribute from matching a value whose type is also
                // null.
                AttributeValue attributeValue = formerAttributeValues.FirstOrDefault(f => f.Value.Equals(attributeValueName) && attributeType != null && Equals(f.AttributeType, attributeType));
                if (attributeValue != null)
                {
                    string erpPartNumber = row["ERP Part Number"].ToString();
                    // Products are queried per row by ERP number ignoring case; a row with no
                    // matching product changes nothing.
                    var product = UnitOfWork.GetRepository<Product>().GetTable().FirstOrDefault(p => p.ErpNumber.Equals(erpPartNumber, System.StringComparison.OrdinalIgnoreCase));
                    if (product != null)
                    {
                        string isActive = row["Is Active"].ToString();
                        // "F" removes a value the product already has and any other flag adds a
                        // missing one; an existing value with an active flag, or a missing value
                        // flagged "F", is left as is.
                        if (product.AttributeValues.FirstOrDefault(f => f.Equals(attributeValue)) == null)
                        {
                            if (!isActive.Equals("F", System.StringComparison.OrdinalIgnoreCase))
                            {
                                product.AttributeValues.Add(attributeValue);
                            }
                        }
                        else
                        {
                            if (isActive.Equals("F", System.StringComparison.OrdinalIgnoreCase))
                            {
                                product.AttributeValues.Remove(attributeValue);
                            }
                        }
                    }
                }
            }

            // All product changes from this table are saved together after the loop.
            UnitOfWork.Save();

            this.JobLogger.Info(LoggingMessages.FinishedProcessProductAttributeValues);
        }
    }
}
