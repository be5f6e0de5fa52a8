/*
 * Converts the incoming DataSet to XML with XmlDatasetManager and stores the result in the job's
 * ResultData, replacing any earlier value.
 */
using System.Data;
using System.Threading;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    [DependencyName("ReturnDataSet")]
    public class JobPostprocessorReturnDataSet : IJobPostprocessor
    {
        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            IntegrationJob.ResultData = XmlDatasetManager.ConvertDatasetToXml(dataSet);
        }

        public void Cancel()
        {
        }
    }
}
