/*
 * Exports the links between customers and user profiles. Each CustomerUserProfile row becomes one
 * record holding business_id, business_user_id and a fixed user_type, under the name
 * odp_business_user_types. The SQL Server and PostgreSQL queries return the same three columns.
 */
namespace Jalnotec.Integration.WebService.Plugins.Postprocessor.ODP
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.Integration;
    using Jalnotec.Core.Interfaces.Providers;

    [DependencyName("CustomerToUserMappingOdpExport")]
    public class JobPostprocessorCustomerToUserMappingOdpExport : JobPostprocessorBaseOdpExport
    {
        public JobPostprocessorCustomerToUserMappingOdpExport(OdpIntegrationSettings odpIntegrationSettings, IConnectionStringProvider connectionStringProvider) 
            : base(odpIntegrationSettings, connectionStringProvider)
        {
        }

        protected override string CsvFilePath => "odp_business_user_types";

        protected override string GetQuery()
        {
            // There is no filter or grouping, so a customer linked to three profiles gives three
            // rows. The user_type is the literal 'frontend_user' on every row.
            return @"
SELECT [CustomerId] as business_id,
      [UserProfileId] as business_user_id,
      'frontend_user'  as user_type
FROM [dbo].[CustomerUserProfile]
";
        }

        /// <summary>
        /// The same rows on PostgreSQL.
        /// </summary>
        protected override string GetPostgreSqlQuery()
        {
            return @"
SELECT CustomerId as business_id, UserProfileId as business_user_id, 'frontend_user' as user_type FROM dbo.CustomerUserProfile
";
        }
    }
}
