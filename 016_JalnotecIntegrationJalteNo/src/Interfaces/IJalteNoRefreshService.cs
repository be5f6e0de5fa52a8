/*
 * Declares refresh steps that each consume one DataSet, covering property audits, category tree
 * audits, category tree property audits, products and category translations. It also declares a
 * setter for the job logger.
 */
using System.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Integration.WebService.Interfaces;

namespace Jalnotec.Integration.JalteNo.Interfaces
{
    public interface IJalteNoRefreshService : IDependency
    {
        void ProcessPropertyAuditDataSet(DataSet dataSet);

        void ProcessCategoryTreeAuditDataSet(DataSet dataSet);

        void ProcessCategoryTreePropertyAuditDataSet(DataSet dataSet);

        void ProcessProductDataSet(DataSet dataSet);

        void SetJobLogger(IJobLogger jobLogger);

        void ProcessCategoryTranslationDataSet(DataSet dataSet);
    }
}
