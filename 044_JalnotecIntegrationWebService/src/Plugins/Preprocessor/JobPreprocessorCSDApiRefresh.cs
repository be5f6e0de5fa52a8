/*
 * A CloudSuite Distribution job preprocessor, registered under the name "CSDApiRefresh". It turns
 * the select-from step into a no-op and builds the integration query from the step's where clause
 * alone, after passing it through ReplaceSystemSettings.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Preprocessor
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.Attributes;
    using Jalnotec.Integration.Enums;

    [DependencyName("CSDApiRefresh")]
    [IntegrationConnector(IntegrationConnectorType = IntegrationConnectorType.CloudSuiteDistribution)]
    public class JobPreprocessorCSDApiRefresh : JobPreprocessorSqlQuery
    {
        public JobPreprocessorCSDApiRefresh(IUnitOfWorkFactory unitOfWorkFactory) : base(unitOfWorkFactory)
        {
        }

        protected override void ProcessSelectFrom(JobDefinitionStep jobStep)
        {
            return;
        }

        protected override void ProcessWhereClause(JobDefinitionStep jobStep)
        {
            // A null or empty where clause leaves IntegrationQuery as it was.
            if (string.IsNullOrEmpty(jobStep.WhereClause))
            {
                return;
            }

            jobStep.IntegrationQuery = this.ReplaceSystemSettings(jobStep.WhereClause);
        }
    }
}
