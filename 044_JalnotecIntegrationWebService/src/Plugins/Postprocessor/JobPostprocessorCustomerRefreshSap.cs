using System.Data;
using System.Threading;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    [DependencyName("CustomerRefreshSap")]
    public sealed class JobPostprocessorCustomerRefreshSap : IJobPostprocessor
    {
        private readonly JobPostprocessorFieldMap jobPostprocessorFieldMap;

        public JobPostprocessorCustomerRefreshSap(JobPostprocessorFieldMap jobPostprocessorFieldMap)
        {
            this.jobPostprocessorFieldMap = jobPostprocessorFieldMap;
        }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            if (dataSet.Tables.Count == 0)
            {
                return;
            }
            
            // Level 2 is sorted by its own number so each level 3 row can look up its level 2
            // parent by key; Find returns -1 when absent, and the row then keeps its parent.
            var levelTwo = dataSet.Tables["2Customer"];
            levelTwo.DefaultView.Sort = "ChildCustomerNumber";

            // Level 3 must be rewritten before level 2 gets its prefix, or the lookups would fail
            // against the prefixed numbers.
            foreach (DataRow level3 in dataSet.Tables["3Customer"].Rows)
            {
                var index = levelTwo.DefaultView.Find(level3["ParentCustomerNumber"]);

                // Built from the raw level 2 number, e.g. parent 100 and child 7 give SH-100-7,
                // before the parent is replaced below.
                level3["ChildCustomerNumber"] = "SH-" + level3["ParentCustomerNumber"] + "-" + level3["ChildCustomerNumber"];
                //Update Level 3 ParentCustomerNumber with the parent of its level 2
                if (index >= 0)
                {
                    level3["ParentCustomerNumber"] = levelTwo.DefaultView[index]["ParentCustomerNumber"];
                }
            }

            // Editing level 2 rows after the level 3 pass leaves the sorted view unused from here
            // on.
            foreach (DataRow level2 in levelTwo.Rows)
            {
                // Add PY- to level 2 based on Sap data model
                level2["ChildCustomerNumber"] = "PY-" + level2["ChildCustomerNumber"];
            }

            //This part do the actual importation in Jalnotec
            jobPostprocessorFieldMap.IntegrationJob = IntegrationJob;
            jobPostprocessorFieldMap.JobLogger = JobLogger;
            // The field mapping runs last so it imports the rebuilt numbers.
            jobPostprocessorFieldMap.Execute(dataSet, cancellationToken);
        }

        public void Cancel()
        {

        }       
    }
}
