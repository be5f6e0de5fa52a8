/*
 * Builds each job definition step's IntegrationQuery text from its select, from and where clauses,
 * visiting steps in ascending Sequence and returning the same job. Execute calls ProcessSelectFrom
 * before ProcessWhereClause for each step because the first assigns the query and the second
 * appends to it; reversed, the WHERE part would be overwritten.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Preprocessor
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Helpers;
    using Jalnotec.Integration.WebService.Interfaces;

    /// <summary>
    /// The "SqlQuery" preprocessor: builds each step's IntegrationQuery, which the service's query
    /// processors run, as SELECT SelectClause FROM FromClause WHERE WhereClause, with each
    /// "{Setting}" of the where clause replaced by that setting's value for the job's website.
    /// </summary>
    [DependencyName("SqlQuery")]
    public class JobPreprocessorSqlQuery : IJobPreprocessor
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        public JobPreprocessorSqlQuery(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
        }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public virtual IntegrationJob Execute()
        {
            foreach (var jobStep in this.IntegrationJob.JobDefinition.JobDefinitionSteps.OrderBy(o => o.Sequence))
            {
                this.ProcessSelectFrom(jobStep);
                this.ProcessWhereClause(jobStep);
            }

            return this.IntegrationJob;
        }

        protected virtual void ProcessSelectFrom(JobDefinitionStep jobStep)
        {
            // A blank FromClause drops FROM entirely, so SelectClause "1" with no from clause
            // gives "SELECT 1". This assignment replaces any IntegrationQuery the step already
            // held.
            jobStep.IntegrationQuery = "SELECT " + jobStep.SelectClause + (jobStep.FromClause.IsBlank() ? string.Empty : " FROM " + jobStep.FromClause);
        }

        protected virtual void ProcessWhereClause(JobDefinitionStep jobStep)
        {
            // A blank where clause appends nothing, leaving the query unfiltered.
            if (!jobStep.WhereClause.IsBlank())
            {
                jobStep.IntegrationQuery += " WHERE " + this.ReplaceSystemSettings(jobStep.WhereClause);
            }
        }

        protected virtual string ReplaceSystemSettings(string sqlString)
        {
            // Uses the job held in IntegrationJob, so that property must be set before Execute
            // runs.
            return PostprocessorQueryHelper.ReplaceSystemSettings(this.IntegrationJob, sqlString);
        }
    }
}
