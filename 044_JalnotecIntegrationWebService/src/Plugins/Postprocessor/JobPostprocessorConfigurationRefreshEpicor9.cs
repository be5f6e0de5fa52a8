/*
 * Merges configuration data from the ERP, delivered as named tables in a DataSet, into stored
 * product configurations and configuration query results. Execute first walks the Configuration
 * rows and, for each product found, creates or refreshes its configuration. It then descends
 * through pages, options, option conditions and condition filters, each level selecting its child
 * rows by filtering on the key columns inherited from its parents. Afterwards it merges query
 * results parsed from XML held in each ConfigurationQueryResult row. One unit of work, created in
 * the constructor, carries all changes and is saved once per top-level row, and an absent table
 * turns its step into a no-op.
 */
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    [DependencyName("ConfigurationRefreshEpicor9")]
    public class JobPostprocessorConfigurationRefreshEpicor9 : IJobPostprocessor, ITransientLifetime, IDependency, IExtension
    {
        /// <summary>
        /// All lookups, inserts and saves go through this one instance, so every change made while
        /// handling one top-level row is committed by the single Save at the end of that row.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;

        public JobPostprocessorConfigurationRefreshEpicor9(IUnitOfWorkFactory unitOfWorkFactory)
        {
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        /// <summary>
        /// Must be assigned before Execute runs: ProcessConfigurations logs through it
        /// unconditionally whenever a Configuration table is present.
        /// </summary>
        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        /// <summary>
        /// Configurations are handled before query results. The two steps read different tables and
        /// share only the unit of work.
        /// </summary>
        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            ProcessConfigurations(dataSet);
            ProcessConfigurationQueryResults(dataSet);
        }

        public void Cancel()
        {
        }

        /// <summary>
        /// Each Configuration row must carry ProductName and Revision columns. The product is
        /// matched by exact equality of its ErpNumber with the row's ProductName text, and a row
        /// with no matching product is logged and skipped.
        /// </summary>
        protected virtual void ProcessConfigurations(DataSet configurationDataSet)
        {
            if (!configurationDataSet.Tables.Contains("Configuration"))
            {
                return;
            }

            // Times the whole row loop so the closing debug message can report the elapsed
            // milliseconds.
            var stopwatch = new Stopwatch();
            stopwatch.Start();

            JobLogger.Debug(string.Format(LoggingMessages.StartingProcessConfigurationRows, configurationDataSet.Tables["Configuration"].Rows.Count));

            foreach (DataRow configurationRow in configurationDataSet.Tables["Configuration"].Rows)
            {
                var productName = configurationRow["ProductName"].ToString();
                var revision = configurationRow["Revision"].ToString();

                var currentProduct = UnitOfWork.GetTypedRepository<IProductRepository>().GetTable().Expand(o => o.ConfigurationObject)
                    .FirstOrDefault(o => o.ErpNumber == productName);

                if (currentProduct == null)
                {
                    JobLogger.Error(string.Format(LoggingMessages.InvalidProductName, productName));
                    continue;
                }

                // A product without a linked configuration gets a new one. A linked one is
                // refreshed only when its OverrideOnRefresh flag is set; otherwise it and all its
                // children are left as stored, though Save still runs.
                var currentConfiguration = currentProduct.ConfigurationObject;
                if (currentConfiguration == null)
                {
                    // Revision must be set here because ProcessConfigurationPages and every level
                    // below it filter their rows by configuration.Revision.
                    currentConfiguration = new Configuration { Name = currentProduct.ErpNumber, Revision = revision };
                    UnitOfWork.GetRepository<Configuration>().Insert(currentConfiguration);

                    currentProduct.ConfigurationObject = currentConfiguration;

                    // A new configuration is always filled from the ERP row. Existing data is only
                    // overwritten when OverrideOnRefresh is set on the configuration.
                    ObjectHelper.CopyDataRowToObject(configurationRow, currentConfiguration);
                    ProcessConfigurationPages(configurationDataSet, currentConfiguration, currentProduct);
                }
                else if (currentConfiguration.OverrideOnRefresh)
                {
                    ObjectHelper.CopyDataRowToObject(configurationRow, currentConfiguration);
                    ProcessConfigurationPages(configurationDataSet, currentConfiguration, currentProduct);
                }

                // Saving inside the loop means rows already processed stay committed if a later
                // row throws.
                UnitOfWork.Save();
            }

            stopwatch.Stop();

            JobLogger.Debug(string.Format(LoggingMessages.FinishedProcessConfigurationRows, stopwatch.ElapsedMilliseconds));
        }

        /// <summary>
        /// Page rows are tied to the configuration by ProductName and Revision. The product's
        /// ErpNumber stands in for ProductName because that is the value the product was matched
        /// on.
        /// </summary>
        protected virtual void ProcessConfigurationPages(DataSet configurationDataSet, Configuration configuration, Product product)
        {
            if (!configurationDataSet.Tables.Contains("ConfigurationPage"))
            {
                return;
            }

            // Quotes are doubled so DataTable.Select reads the value as one literal. For example,
            // a product O'Neil yields ProductName = 'O''Neil'.
            var configurationPageRows = configurationDataSet.Tables["ConfigurationPage"].Select("ProductName = '" + EscapeFilterValue(product.ErpNumber) + "' AND Revision = '" + EscapeFilterValue(configuration.Revision) + "'");

            foreach (var configurationPageRow in configurationPageRows)
            {
                int pageNumber;
                // PageNumber is the page's key, so a row whose value does not parse as an integer
                // is logged and skipped. Text such as "2a", or a DBNull, which gives an empty
                // string, both fail.
                if (!int.TryParse(configurationPageRow["PageNumber"].ToString(), out pageNumber))
                {
                    JobLogger.Error(string.Format(LoggingMessages.InvalidPageNumber, configurationPageRow["PageNumber"]));
                    continue;
                }

                // An existing page is matched by its page number alone within this configuration.
                var currentConfigurationPage = configuration.ConfigurationPages.ToList().FirstOrDefault(o => o.PageNumber == pageNumber);
                if (currentConfigurationPage == null)
                {
                    // A new page is linked both ways, through its Configuration property and the
                    // configuration's collection, before the row's values are copied onto it.
                    currentConfigurationPage = new ConfigurationPage
                    {
                        PageNumber = pageNumber,
                        Configuration = configuration
                    };

                    if (!configuration.ConfigurationPages.ToList().Contains(currentConfigurationPage))
                    {
                        configuration.ConfigurationPages.Add(currentConfigurationPage);
                    }
                }

                // Row values are copied onto both new and existing pages, so a refresh overwrites
                // the page's fields from the row.
                ObjectHelper.CopyDataRowToObject(configurationPageRow, currentConfigurationPage);

                ProcessConfigurationOptions(configurationDataSet, currentConfigurationPage, product);
            }
        }

        protected virtual void ProcessConfigurationOptions(DataSet configurationDataSet, ConfigurationPage configurationPage, Product product)
        {
            if (!configurationDataSet.Tables.Contains("ConfigurationOption"))
            {
                return;
            }

            // PageNumber is written without quotes as a number. For example, page 3 of revision A
            // for product P gives ProductName = 'P' AND Revision = 'A' AND PageNumber = 3.
            var configurationOptionRows = configurationDataSet.Tables["ConfigurationOption"].Select(string.Format("ProductName = '{0}' AND Revision = '{1}' AND PageNumber = {2}", EscapeFilterValue(product.ErpNumber), EscapeFilterValue(configurationPage.Configuration.Revision), configurationPage.PageNumber));

            foreach (var configurationOptionRow in configurationOptionRows)
            {
                var name = configurationOptionRow["Name"].ToString();
                // Name is the option's key within its page, so a blank name cannot be matched and
                // the row is skipped.
                if (name.IsBlank())
                {
                    JobLogger.Error(string.Format(LoggingMessages.InvalidConfigurationOptionName, product.ErpNumber, configurationPage.Configuration.Revision, configurationPage.PageNumber));
                    continue;
                }

                // Matching ignores case, so a stored option "Color" is reused for an incoming row
                // named "COLOR" rather than adding a second option.
                var currentConfigurationOption = configurationPage.ConfigurationOptions.FirstOrDefault(o => o.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                if (currentConfigurationOption == null)
                {
                    currentConfigurationOption = new ConfigurationOption
                    {
                        Name = name,
                        ConfigurationPage = configurationPage
                    };

                    if (!configurationPage.ConfigurationOptions.Contains(currentConfigurationOption))
                    {
                        configurationPage.ConfigurationOptions.Add(currentConfigurationOption);
                    }
                }

                ObjectHelper.CopyDataRowToObject(configurationOptionRow, currentConfigurationOption);

                ProcessConfigurationOptionConditions(configurationDataSet, currentConfigurationOption, product);
            }
        }

        protected virtual void ProcessConfigurationOptionConditions(DataSet configurationDataSet, ConfigurationOption configurationOption, Product product)
        {
            if (!configurationDataSet.Tables.Contains("ConfigurationOptionCondition"))
            {
                return;
            }

            // Condition rows carry the full key chain: product, revision, page number and option
            // name. The option name is quote-escaped like the other text keys.
            var configurationOptionConditionRows = configurationDataSet.Tables["ConfigurationOptionCondition"].Select(string.Format("ProductName = '{0}' AND Revision = '{1}' AND PageNumber = {2} AND Name = '{3}'", EscapeFilterValue(product.ErpNumber), EscapeFilterValue(configurationOption.ConfigurationPage.Configuration.Revision), configurationOption.ConfigurationPage.PageNumber, EscapeFilterValue(configurationOption.Name)));

            foreach (var configurationOptionConditionRow in configurationOptionConditionRows)
            {
                int sequence;
                if (!int.TryParse(configurationOptionConditionRow["Sequence"].ToString(), out sequence))
                {
                    JobLogger.Error(string.Format(LoggingMessages.InvalidSequence, configurationOptionConditionRow["Sequence"]));
                    continue;
                }

                // Conditions are keyed by Sequence within their option.
                var currentConfigurationOptionCondition = configurationOption.ConfigurationOptionConditions.FirstOrDefault(o => o.Sequence == sequence);
                if (currentConfigurationOptionCondition == null)
                {
                    currentConfigurationOptionCondition = new ConfigurationOptionCondition
                    {
                        Sequence = sequence,
                        ConfigurationOption = configurationOption
                    };

                    if (!configurationOption.ConfigurationOptionConditions.Contains(currentConfigurationOptionCondition))
                    {
                        configurationOption.ConfigurationOptionConditions.Add(currentConfigurationOptionCondition);
                    }
                }

                // ScriptCondition is named in the list given to the copy, and its value is decided
                // by the test that follows.
                ObjectHelper.CopyDataRowToObject(configurationOptionConditionRow, currentConfigurationOptionCondition, new List<string> { "ScriptCondition" });

                if (!configurationOptionConditionRow["ScriptCondition"].ToString().IsBlank()
                    && !currentConfigurationOptionCondition.ScriptCondition.StartsWith("/*parser ignore*/"))
                {
                    currentConfigurationOptionCondition.ScriptCondition = configurationOptionConditionRow["ScriptCondition"].ToString();
                }

                ProcessConfigurationConditionFilters(configurationDataSet, currentConfigurationOptionCondition, product);
            }
        }

        /// <summary>
        /// Filter rows are selected by all five inherited keys, the last being the condition's
        /// Sequence compared against ConditionSequence. Each filter is then keyed by its own
        /// Sequence within that condition.
        /// </summary>
        protected virtual void ProcessConfigurationConditionFilters(DataSet configurationDataSet, ConfigurationOptionCondition configurationOptionCondition, Product product)
        {
            if (!configurationDataSet.Tables.Contains("ConfigurationConditionFilter"))
            {
                return;
            }

            var configurationConditionFilterRows = configurationDataSet.Tables["ConfigurationConditionFilter"].Select(string.Format("ProductName = '{0}' AND Revision = '{1}' AND PageNumber = {2} AND Name = '{3}' AND ConditionSequence = {4}", EscapeFilterValue(product.ErpNumber), EscapeFilterValue(configurationOptionCondition.ConfigurationOption.ConfigurationPage.Configuration.Revision), configurationOptionCondition.ConfigurationOption.ConfigurationPage.PageNumber, EscapeFilterValue(configurationOptionCondition.ConfigurationOption.Name), configurationOptionCondition.Sequence));

            foreach (var configurationConditionFilterRow in configurationConditionFilterRows)
            {
                int sequence;
                if (!int.TryParse(configurationConditionFilterRow["Sequence"].ToString(), out sequence))
                {
                    JobLogger.Error(LoggingMessages.InvalidSequence);
                    continue;
                }

                var currentConfigurationConditionFilter = configurationOptionCondition.ConfigurationConditionFilters.FirstOrDefault(o => o.Sequence == sequence);
                if (currentConfigurationConditionFilter == null)
                {
                    currentConfigurationConditionFilter = new ConfigurationConditionFilter
                    {
                        Sequence = sequence,
                        ConfigurationOptionCondition = configurationOptionCondition
                    };

                    if (!configurationOptionCondition.ConfigurationConditionFilters.Contains(currentConfigurationConditionFilter))
                    {
                        configurationOptionCondition.ConfigurationConditionFilters.Add(currentConfigurationConditionFilter);
                    }
                }

                // Filters are the bottom level. Their fields are copied from the row and nothing
                // below them is processed.
                ObjectHelper.CopyDataRowToObject(configurationConditionFilterRow, currentConfigurationConditionFilter);
            }
        }

        /// <summary>
        /// Each row names a query and holds, in ResultDataSet, an XML-serialised data set whose
        /// Results and DisplayFields tables are merged into the stored query result of that name.
        /// </summary>
        protected virtual void ProcessConfigurationQueryResults(DataSet configurationDataSet)
        {
            if (!configurationDataSet.Tables.Contains("ConfigurationQueryResult"))
            {
                return;
            }

            var configurationQueryResultRepository = UnitOfWork.GetRepository<ConfigurationQueryResult>();

            foreach (DataRow configurationQueryResultRow in configurationDataSet.Tables["ConfigurationQueryResult"].Rows)
            {
                var queryName = configurationQueryResultRow["QueryName"].ToString();
                if (queryName.IsBlank())
                {
                    JobLogger.Error(LoggingMessages.InvalidQueryName);
                }

                // The stored query result is found by name, ignoring case. If none exists, a new
                // one is inserted through the repository obtained above.
                var currentConfigurationQueryResult = UnitOfWork.GetRepository<ConfigurationQueryResult>().GetTable()
                    .FirstOrDefault(c => c.QueryName.Equals(queryName, StringComparison.OrdinalIgnoreCase));
                if (currentConfigurationQueryResult == null)
                {
                    currentConfigurationQueryResult = new ConfigurationQueryResult { QueryName = queryName };
                    configurationQueryResultRepository.Insert(currentConfigurationQueryResult);
                }

                var resultsDataSet = configurationQueryResultRow["ResultDataSet"].ToString();
                var configuratorDataSet = new DataSet("ResultDataSet");
                var myXmlReader = new XmlTextReader(new System.IO.StringReader(resultsDataSet));
                // With no resolver, references to external resources inside the XML are not
                // fetched while reading.
                myXmlReader.XmlResolver = null;
                // ReadXml infers tables from the XML. A "Results" or "DisplayFields" table with no
                // rows in the XML is not inferred, and is read as empty below.
                configuratorDataSet.ReadXml(myXmlReader);
                // Each Results row becomes one Results element with a child per column, named
                // after the column. For example, columns Code and Desc holding A1 and Blue give
                // <Results><Code>A1</Code><Desc>Blue</Desc></Results>. Column names must be valid
                // XML names, or the XElement constructor throws.
                foreach (DataRow resultsRow in configuratorDataSet.Tables["Results"]?.Rows ?? new DataTable().Rows)
                {
                    var configurationQueryResultValue = new ConfigurationQueryResultValue();
                    configurationQueryResultValue.ConfigurationQueryResult = currentConfigurationQueryResult;

                    var ResultsXML = new XElement("Results");
                    var i = 0;
                    foreach (var columnItem in resultsRow.ItemArray)
                    {
                        var fieldXml = new XElement(resultsRow.Table.Columns[i].ToString(), columnItem.ToString());
                        ResultsXML.Add(fieldXml);
                        i++;
                    }

                    configurationQueryResultValue.ResultXml = ResultsXML.ToString();
                    // A value is added only when no stored value has the identical XML string. The
                    // same values in a different column order therefore count as a new value.
                    if (currentConfigurationQueryResult.ConfigurationQueryResultValues.All(r => r.ResultXml != configurationQueryResultValue.ResultXml))
                    {
                        configurationQueryResultValue.ConfigurationQueryResult = currentConfigurationQueryResult;
                        currentConfigurationQueryResult.ConfigurationQueryResultValues.Add(configurationQueryResultValue);
                    }
                }

                // DisplayFields rows must have FieldLabel and FieldName columns. A field is added
                // only if its label is new, so a changed FieldName under an existing label is not
                // applied.
                foreach (DataRow displayFieldsRow in configuratorDataSet.Tables["DisplayFields"]?.Rows ?? new DataTable().Rows)
                {
                    var configurationQueryResultField = new ConfigurationQueryResultField
                    {
                        ConfigurationQueryResult = currentConfigurationQueryResult,
                        FieldLabel = displayFieldsRow["FieldLabel"].ToString(),
                        DisplayField = displayFieldsRow["FieldName"].ToString()
                    };

                    if (currentConfigurationQueryResult.ConfigurationQueryResultFields.All(r => r.FieldLabel != configurationQueryResultField.FieldLabel))
                    {
                        configurationQueryResultField.ConfigurationQueryResult = currentConfigurationQueryResult;
                        currentConfigurationQueryResult.ConfigurationQueryResultFields.Add(configurationQueryResultField);
                    }
                }

                // Like ProcessConfigurations, this commits once per row, so earlier query results
                // persist if a later row fails.
                UnitOfWork.Save();
            }
        }

        /// <summary>
        /// A null value stays null, and concatenation or string.Format then renders it as empty,
        /// producing for instance Revision = ''.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
